#!/usr/bin/env python3
"""Stand-in for the shop platform's open API server, for trying and testing Program here.

Not the real server: it serves the orders in orders.json beside it from memory, on
127.0.0.1 only. It checks the app key but not the sign, since the sign's inputs
include the client's hidden version string.

Usage: python3 api_server.py PORT APP_KEY
"""
import json
import os
import sys
import time
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import unquote, urlsplit

# State before each step, and the state that the step leaves.
STOCK_OUT, WAIT_DELIVERY, DELIVERED = "WAIT_SELLER_STOCK_OUT", "WAIT_SELLER_DELIVERY", "WAIT_GOODS_RECEIVE_CONFIRM"

with open(os.path.join(os.path.dirname(os.path.abspath(__file__)), "orders.json"), encoding="utf-8") as f:
    ORDERS = json.load(f)


def error(code, zh_desc, en_desc):
    return {"error_response": {"code": code, "zh_desc": zh_desc, "en_desc": en_desc}}


def search(params):
    state = params.get("order_state") or ""
    found = [o for o in ORDERS if state in ("", o["order_state"])]
    return {"order_search_offline_response": {"code": "0", "order_search": {
        "order_total": str(len(found)), "order_info_list": found}}}


def step(name, allowed, new_state):
    def run(params):
        order = next((o for o in ORDERS if o["order_id"] == params.get("order_id")), None)
        if order is None:
            return error("10", "订单不存在", "Order not found")
        if order["order_state"] not in allowed:
            return error("11", "订单当前状态不允许此操作", "Order state does not allow this step")
        order["order_state"] = new_state
        for key in ("logistics_id", "waybill"):
            if key in params:
                order[key] = params[key]
        return {name: {"code": "0", "vender_id": order["vender_id"], "order_id": order["order_id"],
                       "modified": time.strftime("%Y-%m-%d %H:%M:%S")}}
    return run


METHODS = {
    "order.search.offline": search,
    "order.sop.outstorage": step("order_sop_outstorage_response", (STOCK_OUT,), WAIT_DELIVERY),
    "order.sop.delivery": step("order_sop_delivery_response", (STOCK_OUT, WAIT_DELIVERY), DELIVERED),
}


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        # The query's parts, in order: sign, timestamp, version, method, app key, params JSON.
        parts = [unquote(p) for p in urlsplit(self.path).query.split("&", 5)]
        if len(parts) != 6:
            answer = error("1", "请求参数不完整", "Missing request parameters")
        elif parts[4] != APP_KEY:
            answer = error("19", "AppKey无效", "Invalid app key")
        elif parts[3] not in METHODS:
            answer = error("22", "接口方法不存在", "Unknown method")
        else:
            answer = METHODS[parts[3]](json.loads(parts[5] or "{}"))
        body = json.dumps(answer, ensure_ascii=False).encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "application/json; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


if __name__ == "__main__":
    if len(sys.argv) != 3:
        sys.exit(__doc__)
    PORT, APP_KEY = int(sys.argv[1]), sys.argv[2]
    server = HTTPServer(("127.0.0.1", PORT), Handler)
    print("stand-in API server on http://127.0.0.1:%d/" % PORT, flush=True)
    server.serve_forever()
