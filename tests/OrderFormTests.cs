/*
 * Tests the order form against the Python API server that StandInServer starts for each test on a
 * free loopback port. The constructor points SyncHelper at that server with the key "testkey" and
 * then opens the order form through menu item 1. Helper members find grid rows by the order id in
 * cell 0 and select a row by making it the current cell. Each button click is checked by the exact
 * list of message boxes it produced.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace App.Tests
{
    public class OrderFormTests : IDisposable
    {
        /// <summary>
        /// Field initializers run before the constructor body, so the server is already running
        /// when the endpoint is set and the form is opened.
        /// </summary>
        private readonly StandInServer server = new StandInServer("testkey");
        private readonly MainForm2 main = Ui.StartProgram();
        private readonly MainForm orders;

        public OrderFormTests()
        {
            SyncHelper.ApiEndpoint = server.Url;
            SyncHelper.AppKey = "testkey";
            SyncHelper.AppSecret = "secret";
            orders = Ui.Open<MainForm>(main, 1);
        }

        public void Dispose()
        {
            // The window is closed first, then the server process is stopped.
            main.Dispose();
            server.Dispose();
        }

        private DataGridView Grid
        {
            get { return Ui.Find<DataGridView>(orders, "dgv_Orders"); }
        }

        private DataGridViewRow Row(string orderId)
        {
            return Grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == orderId);
        }

        private void Select(string orderId)
        {
            // With full-row selection and MultiSelect off, setting CurrentCell leaves just this
            // row selected, which is the row SelectedOrderId reads.
            Grid.CurrentCell = Row(orderId).Cells[0];
        }

        private void Search(string state)
        {
            Ui.Find<TextBox>(orders, "txt_OrderState").Text = state;
            // Any message box raised by a search makes this assertion fail.
            Assert.Empty(Ui.Click(orders, "btn_Search"));
        }

        [Fact]
        public void SearchListsTheOrdersInTheGivenStateOrAll()
        {
            Search("");
            // With an empty state the server returns all three orders, and the assertion also
            // checks their order.
            Assert.Equal(new[] { "1001", "1002", "1003" }, Grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
            Assert.Equal("订单总数：3", Ui.Find<Label>(orders, "lbl_Total").Text);
            // Cells follow the column order, with the items shown as "name x count" and joined by
            // a full-width comma.
            Assert.Equal(new object[] { "1002", "WAIT_SELLER_STOCK_OUT", "2026-12-02 14:30:00", "59.90", "李四", "13900000002", "上海上海市浦东新区世纪大道2号", "雨伞 x 1，毛巾 x 1", "无" },
                Row("1002").Cells.Cast<DataGridViewCell>().Select(c => c.Value));

            Search("WAIT_SELLER_DELIVERY");
            // Only order 1003 is in WAIT_SELLER_DELIVERY, and the total label follows the reply's
            // count.
            Assert.Equal("1003", Grid.Rows.Cast<DataGridViewRow>().Single().Cells[0].Value);
            Assert.Equal("订单总数：1", Ui.Find<Label>(orders, "lbl_Total").Text);
        }

        [Fact]
        public void OutOfStorageShowsTheNewStateAndARepeatIsRefused()
        {
            Search("");
            Select("1001");
            Assert.Equal(new[] { "提示: 订单1001出库成功！" }, Ui.Click(orders, "btn_OutStorage"));
            // After the step, the form searches again with the still empty state box, so this row
            // shows the state the server now holds.
            Assert.Equal("WAIT_SELLER_DELIVERY", Row("1001").Cells[1].Value);

            Select("1001");
            // The server refuses a second out-of-storage step, and Fetch shows its zh_desc as a
            // warning.
            Assert.Equal(new[] { "警告: 订单当前状态不允许此操作" }, Ui.Click(orders, "btn_OutStorage"));
        }

        [Fact]
        public void DeliveryNeedsAWaybillShowsTheNewStateAndARepeatIsRefused()
        {
            Search("");
            Select("1003");
            Ui.Find<TextBox>(orders, "txt_LogisticsId").Text = "467";
            // With only the logistics id filled in, the form refuses before making any call.
            Assert.Equal(new[] { "警告: 物流公司ID和运单号不能为空！" }, Ui.Click(orders, "btn_Delivery"));

            Ui.Find<TextBox>(orders, "txt_Waybill").Text = "SF1000";
            Assert.Equal(new[] { "提示: 订单1003发货成功！" }, Ui.Click(orders, "btn_Delivery"));
            // A successful delivery moves the order from WAIT_SELLER_DELIVERY to
            // WAIT_GOODS_RECEIVE_CONFIRM.
            Assert.Equal("WAIT_GOODS_RECEIVE_CONFIRM", Row("1003").Cells[1].Value);

            Select("1003");
            Assert.Equal(new[] { "警告: 订单当前状态不允许此操作" }, Ui.Click(orders, "btn_Delivery"));
        }

        [Fact]
        public void AWrongAppKeyShowsTheServersErrorAsAWarning()
        {
            SyncHelper.AppKey = "wrong";
            // The server was started with "testkey", so it rejects "wrong"; the grid stays empty
            // because no search has filled it yet.
            Assert.Equal(new[] { "警告: AppKey无效" }, Ui.Click(orders, "btn_Search"));
            Assert.Equal(0, Grid.Rows.Count);
        }

        [Fact]
        public void AServerThatCannotBeReachedShowsAWarning()
        {
            // FreePort releases its listener before returning, so nothing listens on that port and
            // the connection attempt fails.
            SyncHelper.ApiEndpoint = "http://127.0.0.1:" + Ui.FreePort() + "/";
            Assert.StartsWith("警告: 无法连接API服务器：", Ui.Click(orders, "btn_Search").Single());
        }

        [Fact]
        public void AStepWithNoOrderSelectedWarnsAndSendsNothing()
        {
            // No search has run, so the grid has no rows to select and neither button sends a
            // request.
            Assert.Equal(new[] { "警告: 请先选择一个订单！" }, Ui.Click(orders, "btn_OutStorage"));
            Assert.Equal(new[] { "警告: 请先选择一个订单！" }, Ui.Click(orders, "btn_Delivery"));
        }
    }
}
