/*
 * Shows a window that lists orders from the API and sends out-of-storage and delivery steps for
 * the selected order. Every API call goes through Fetch, which creates an ApiClient for the
 * request. If the call throws or the reply carries an error_response, Fetch shows a warning and
 * returns null; otherwise it hands back the raw JSON. Each handler parses that JSON into its own
 * response type, and both order steps rerun SearchOrders after success so the grid shows the
 * server's new state. The first grid column holds the order id, which SelectedOrderId reads back
 * for the steps.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace App
{
    public class MainForm : Form
    {
        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null, and Dispose only
        /// disposes it when it is set.
        /// </summary>
        private IContainer components = null;
        private Label lbl_OrderState;
        private TextBox txt_OrderState;
        private Button btn_Search;
        private Label lbl_Total;
        private DataGridView dgv_Orders;
        private Label lbl_LogisticsId;
        private TextBox txt_LogisticsId;
        private Label lbl_Waybill;
        private TextBox txt_Waybill;
        private Button btn_OutStorage;
        private Button btn_Delivery;

        public MainForm()
        {
            InitializeComponent();
        }

        private void btn_Search_Click(object sender, EventArgs e)
        {
            SearchOrders();
        }

        /// <summary>
        /// 按订单状态查询订单，状态为空时查询全部.
        /// </summary>
        private void SearchOrders()
        {
            // The state text box is sent as typed, with no trimming or checking.
            OrderSearchRequest request = new OrderSearchRequest();
            request.order_state = txt_OrderState.Text;
            string json = Fetch(request);
            // Fetch has already shown the warning, and returning here leaves the previous rows and
            // total untouched.
            if (json == null)
            {
                return;
            }
            // Only the success shape is read, because Fetch has already returned null for any
            // reply with an error_response.
            OrderSearchBody body = JsonHelper.Deserialize<OrderSearchOfflineResponse>(json).order_search_offline_response.order_search;
            // Rows are cleared only after a good reply, so they are not added on top of the
            // previous search.
            dgv_Orders.Rows.Clear();
            foreach (OrderInfo order in body.order_info_list)
            {
                List<string> items = new List<string>();
                foreach (ItemInfo item in order.item_info_list)
                {
                    // For example, a sku named 雨伞 with item_total 1 becomes "雨伞 x 1", and two
                    // items end up as "雨伞 x 1，毛巾 x 1" after the join below.
                    items.Add(item.sku_name + " x " + item.item_total);
                }
                ConsigneeInfo consignee = order.consignee_info;
                // Values go in the same order as the columns built in InitializeComponent, and
                // cell 0 must stay order_id because SelectedOrderId and the tests read it there.
                dgv_Orders.Rows.Add(order.order_id, order.order_state, order.order_start_time, order.order_payment,
                    consignee.fullname, consignee.mobile, consignee.full_address, string.Join("，", items), order.order_remark);
            }
            // The total comes from the reply's order_total, not from the number of rows added.
            lbl_Total.Text = "订单总数：" + body.order_total;
        }

        private void btn_OutStorage_Click(object sender, EventArgs e)
        {
            OrderSopOutstorageRequest request = new OrderSopOutstorageRequest();
            // SelectedOrderId has already warned when no row is selected, so the handler stops
            // without calling the API.
            request.order_id = SelectedOrderId();
            if (request.order_id == null)
            {
                return;
            }
            string json = Fetch(request);
            if (json != null)
            {
                // The order id in the message is taken from the server's reply, not from the
                // selected row.
                OrderSopOutstorageResult result = JsonHelper.Deserialize<OrderSopOutstorageEnvelope>(json).order_sop_outstorage_response;
                SyncHelper.ShowMessage("订单" + result.order_id + "出库成功！", SyncHelper.MessageKind.Success);
                // Searching again with the current state text reloads the grid so the row shows
                // its new state.
                SearchOrders();
            }
        }

        private void btn_Delivery_Click(object sender, EventArgs e)
        {
            OrderSopDeliveryRequest request = new OrderSopDeliveryRequest();
            request.order_id = SelectedOrderId();
            if (request.order_id == null)
            {
                return;
            }
            // This check runs after the selection check, so the no-selection warning comes first;
            // only empty strings are refused, and whitespace passes.
            if (txt_LogisticsId.Text == "" || txt_Waybill.Text == "")
            {
                SyncHelper.ShowMessage("物流公司ID和运单号不能为空！", SyncHelper.MessageKind.Warning);
                return;
            }
            request.logistics_id = txt_LogisticsId.Text;
            request.waybill = txt_Waybill.Text;
            string json = Fetch(request);
            if (json != null)
            {
                OrderSopDeliveryResult result = JsonHelper.Deserialize<OrderSopDeliveryEnvelope>(json).order_sop_delivery_response;
                SyncHelper.ShowMessage("订单" + result.order_id + "发货成功！", SyncHelper.MessageKind.Success);
                SearchOrders();
            }
        }

        /// <summary>
        /// 取选中订单的订单号，未选中时提示并返回null.
        /// </summary>
        private string SelectedOrderId()
        {
            if (dgv_Orders.SelectedRows.Count == 0)
            {
                SyncHelper.ShowMessage("请先选择一个订单！", SyncHelper.MessageKind.Warning);
                return null;
            }
            // MultiSelect is off and selection is by full row, so at most one row is selected, and
            // cell 0 is where SearchOrders puts order_id.
            return (string)dgv_Orders.SelectedRows[0].Cells[0].Value;
        }

        /// <summary>
        /// 调用API，连接失败或返回错误时提示并返回null.
        /// </summary>
        private string Fetch(OrderRequestBase request)
        {
            string json;
            try
            {
                // A new ApiClient is created for each call, and any exception it throws, such as a
                // refused connection, becomes a warning that includes the exception's message.
                json = new ApiClient().Fetch(request);
            }
            catch (Exception ex)
            {
                SyncHelper.ShowMessage("无法连接API服务器：" + ex.Message, SyncHelper.MessageKind.Warning);
                return null;
            }
            // Every reply is first parsed as an error envelope; a non-null error_response means
            // the server refused the call, and its zh_desc is shown, for example "AppKey无效" for a
            // wrong key.
            ErrorInfo error = JsonHelper.Deserialize<ErrorEnvelope>(json).error_response;
            if (error != null)
            {
                SyncHelper.ShowMessage(error.zh_desc, SyncHelper.MessageKind.Warning);
                return null;
            }
            return json;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets up the read-only, single-select, full-row grid that SelectedOrderId depends on and
        /// wires the three button Click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
            this.lbl_OrderState = new Label();
            this.txt_OrderState = new TextBox();
            this.btn_Search = new Button();
            this.lbl_Total = new Label();
            this.dgv_Orders = new DataGridView();
            this.lbl_LogisticsId = new Label();
            this.txt_LogisticsId = new TextBox();
            this.lbl_Waybill = new Label();
            this.txt_Waybill = new TextBox();
            this.btn_OutStorage = new Button();
            this.btn_Delivery = new Button();
            ((ISupportInitialize)(this.dgv_Orders)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_OrderState
            // 
            this.lbl_OrderState.AutoSize = true;
            this.lbl_OrderState.Location = new Point(12, 17);
            this.lbl_OrderState.Name = "lbl_OrderState";
            this.lbl_OrderState.Size = new Size(65, 12);
            this.lbl_OrderState.TabIndex = 0;
            this.lbl_OrderState.Text = "订单状态：";
            // 
            // txt_OrderState
            // 
            this.txt_OrderState.Location = new Point(82, 12);
            this.txt_OrderState.Name = "txt_OrderState";
            this.txt_OrderState.Size = new Size(200, 21);
            this.txt_OrderState.TabIndex = 1;
            // 
            // btn_Search
            // 
            this.btn_Search.Location = new Point(290, 11);
            this.btn_Search.Name = "btn_Search";
            this.btn_Search.Size = new Size(75, 23);
            this.btn_Search.TabIndex = 2;
            this.btn_Search.Text = "查询";
            this.btn_Search.UseVisualStyleBackColor = true;
            this.btn_Search.Click += new EventHandler(this.btn_Search_Click);
            // 
            // lbl_Total
            // 
            this.lbl_Total.AutoSize = true;
            this.lbl_Total.Location = new Point(380, 17);
            this.lbl_Total.Name = "lbl_Total";
            this.lbl_Total.Size = new Size(65, 12);
            this.lbl_Total.TabIndex = 3;
            this.lbl_Total.Text = "订单总数：";
            // 
            // dgv_Orders
            // 
            this.dgv_Orders.AllowUserToAddRows = false;
            this.dgv_Orders.AllowUserToDeleteRows = false;
            this.dgv_Orders.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgv_Orders.Columns.Add("order_id", "订单号");
            this.dgv_Orders.Columns.Add("order_state", "订单状态");
            this.dgv_Orders.Columns.Add("order_start_time", "下单时间");
            this.dgv_Orders.Columns.Add("order_payment", "实付金额");
            this.dgv_Orders.Columns.Add("fullname", "收货人");
            this.dgv_Orders.Columns.Add("mobile", "电话");
            this.dgv_Orders.Columns.Add("full_address", "收货地址");
            this.dgv_Orders.Columns.Add("item_info_list", "商品");
            this.dgv_Orders.Columns.Add("order_remark", "备注");
            this.dgv_Orders.Location = new Point(12, 42);
            this.dgv_Orders.MultiSelect = false;
            this.dgv_Orders.Name = "dgv_Orders";
            this.dgv_Orders.ReadOnly = true;
            this.dgv_Orders.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgv_Orders.Size = new Size(616, 290);
            this.dgv_Orders.TabIndex = 4;
            // 
            // lbl_LogisticsId
            // 
            this.lbl_LogisticsId.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lbl_LogisticsId.AutoSize = true;
            this.lbl_LogisticsId.Location = new Point(12, 349);
            this.lbl_LogisticsId.Name = "lbl_LogisticsId";
            this.lbl_LogisticsId.Size = new Size(77, 12);
            this.lbl_LogisticsId.TabIndex = 5;
            this.lbl_LogisticsId.Text = "物流公司ID：";
            // 
            // txt_LogisticsId
            // 
            this.txt_LogisticsId.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.txt_LogisticsId.Location = new Point(94, 344);
            this.txt_LogisticsId.Name = "txt_LogisticsId";
            this.txt_LogisticsId.Size = new Size(120, 21);
            this.txt_LogisticsId.TabIndex = 6;
            // 
            // lbl_Waybill
            // 
            this.lbl_Waybill.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lbl_Waybill.AutoSize = true;
            this.lbl_Waybill.Location = new Point(230, 349);
            this.lbl_Waybill.Name = "lbl_Waybill";
            this.lbl_Waybill.Size = new Size(53, 12);
            this.lbl_Waybill.TabIndex = 7;
            this.lbl_Waybill.Text = "运单号：";
            // 
            // txt_Waybill
            // 
            this.txt_Waybill.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.txt_Waybill.Location = new Point(288, 344);
            this.txt_Waybill.Name = "txt_Waybill";
            this.txt_Waybill.Size = new Size(160, 21);
            this.txt_Waybill.TabIndex = 8;
            // 
            // btn_OutStorage
            // 
            this.btn_OutStorage.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btn_OutStorage.Location = new Point(466, 343);
            this.btn_OutStorage.Name = "btn_OutStorage";
            this.btn_OutStorage.Size = new Size(75, 23);
            this.btn_OutStorage.TabIndex = 9;
            this.btn_OutStorage.Text = "出库";
            this.btn_OutStorage.UseVisualStyleBackColor = true;
            this.btn_OutStorage.Click += new EventHandler(this.btn_OutStorage_Click);
            // 
            // btn_Delivery
            // 
            this.btn_Delivery.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btn_Delivery.Location = new Point(547, 343);
            this.btn_Delivery.Name = "btn_Delivery";
            this.btn_Delivery.Size = new Size(75, 23);
            this.btn_Delivery.TabIndex = 10;
            this.btn_Delivery.Text = "发货";
            this.btn_Delivery.UseVisualStyleBackColor = true;
            this.btn_Delivery.Click += new EventHandler(this.btn_Delivery_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.InactiveCaptionText;
            this.ClientSize = new Size(640, 380);
            this.Controls.Add(this.btn_Delivery);
            this.Controls.Add(this.btn_OutStorage);
            this.Controls.Add(this.txt_Waybill);
            this.Controls.Add(this.lbl_Waybill);
            this.Controls.Add(this.txt_LogisticsId);
            this.Controls.Add(this.lbl_LogisticsId);
            this.Controls.Add(this.dgv_Orders);
            this.Controls.Add(this.lbl_Total);
            this.Controls.Add(this.btn_Search);
            this.Controls.Add(this.txt_OrderState);
            this.Controls.Add(this.lbl_OrderState);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "订单管理";
            ((ISupportInitialize)(this.dgv_Orders)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
