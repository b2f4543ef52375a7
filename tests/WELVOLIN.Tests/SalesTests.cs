/*
 * Drives the selling forms directly, calling private handlers and reading private fields by
 * reflection. Each test gets a fresh database, a logged-in cashier and a python3 process serving
 * the pole display on a pty. It also gets a recording Printer whose lines land in m_printed, so
 * receipts can be checked as text. Cart builds the standard order, and Pay runs it through FrmPay
 * and reads the saved order back. Cloud tests first start the API server script and point APIUrl
 * at the address it reports. Dispose closes every form, kills every started process and deletes
 * the folder.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using WELVOLIN.Bll;
using WELVOLIN.Common.Printer;
using WELVOLIN.Common.Sys;
using WELVOLIN.Controls.Controls;
using WELVOLIN.Controls.Forms;
using WELVOLIN.Models;
using WELVOLIN.POS.Forms;
using WELVOLIN.POS.Helpers;
using Xunit;

namespace WELVOLIN.Tests
{
    using Common = WELVOLIN.POS.Helpers.Common;

    /// <summary>
    /// The selling screen's forms on a new database each: pay, hang up, return, orders,
    /// cash in/out, shift; members and online orders against the cloud API stand-in.
    /// </summary>
    public class SalesTests : IDisposable
    {
        /// <summary>
        /// CallerFilePath supplies this file's path at compile time; two folders up is the tree
        /// holding the stubs scripts, whatever the working directory is.
        /// </summary>
        static string Root([CallerFilePath] string f = "") => Path.GetFullPath(Path.Combine(Path.GetDirectoryName(f), "..", ".."));

        readonly string m_dir = Path.Combine(Path.GetTempPath(), "welvolin-sales-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Every process started through Start is kept here so that Dispose can kill it, even when
        /// a test fails.
        /// </summary>
        readonly List<Process> m_procs = new List<Process>();
        /// <summary>
        /// The constructor hands this list to the Printer, so assertions see exactly the lines
        /// printed during the test.
        /// </summary>
        readonly List<string> m_printed = new List<string>();

        /// <summary>A receipt printer that keeps the printed lines (the pay-screen tests share it).</summary>
        internal class Printer : IPrinter
        {
            /// <summary>
            /// The constructor replaces this list with m_printed; MainScreenTests keeps the default
            /// one.
            /// </summary>
            public List<string> Lines = new List<string>();
            public PrinterEntity CurrentPrinter { get; set; }
            /// <summary>
            /// Keeps only each pair's text, dropping its print formatting, ignores the copy count n
            /// and always reports success.
            /// </summary>
            public bool DoPrint(List<KeyValuePair<string, PrintItem>> l, int n = 1) { Lines.AddRange(l.Select(x => x.Key)); return true; }
            public int CheckPrinterStatus() => 0;
        }

        public SalesTests()
        {
            Directory.CreateDirectory(m_dir);
            Assert.True(CommonHelper.InitDB(m_dir));
            Assert.True(Common.LoadParameters());
            new UserInfoBll().SaveUser(new List<WELVOLIN_UserInfo> { new WELVOLIN_UserInfo { UseID = "u1", UseName = "Cashier", UserPhone = "13800000001", UsePassword = "123456" } });
            Common.LoginUser = new UserInfoBll().Login("13800000001").Result;
            // the pole display the pay screen writes to (devices.py on a pty pair)
            string pole = Path.Combine(m_dir, "pole");
            // devices.py creates the pty link at the pole path and copies what it receives to
            // pole.out; the wait ensures the port exists before CustomerDisplayCom names it.
            Start("python3", $"\"{Root()}/stubs/Devices/devices.py\" serial --dev {pole} --out {pole}.out");
            Wait(() => File.Exists(pole));
            // Operation_UsePrinter is switched on so that payments, slips and shift tickets reach
            // m_printed.
            SystemParas.Instance.SetPara(new Dictionary<string, string> { { "CustomerDisplayCom", pole }, { "CustomerDisplayBaudRate", "9600" }, { "Operation_ShiftToLogin", "true" }, { "Operation_UsePrinter", "true" } });
            Common.CurrentPrinter = new Printer { Lines = m_printed };
        }

        public void Dispose()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
            // InvalidOperationException covers a process that has already exited or was never
            // started.
            m_procs.ForEach(p => { try { p.Kill(); p.WaitForExit(); } catch (InvalidOperationException) { } });
            try { Directory.Delete(m_dir, true); } catch (IOException) { }
        }

        Process Start(string exe, string args, bool output = false)
        {
            // Standard output is redirected only on request, as SignInToCloud needs to read the
            // server's first line.
            var p = Process.Start(new ProcessStartInfo(exe, args) { UseShellExecute = false, RedirectStandardOutput = output });
            m_procs.Add(p);
            return p;
        }

        /// <summary>
        /// Up to 200 polls 25 ms apart, about 5 seconds, pumping the message loop so that form
        /// timers and Invoke calls can run.
        /// </summary>
        static void Wait(Func<bool> done) { for (int i = 0; i < 200 && !done(); i++) { Application.DoEvents(); Thread.Sleep(25); } }

        static object Call(object o, string name, params object[] args) =>
            o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);

        static T Field<T>(object o, string name) =>
            (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);

        /// <summary>Closes the message boxes (FrmDialog) a job shows once it is done, handing each message to said.</summary>
        internal static System.Windows.Forms.Timer CloseDialogs(Action<string> said = null)
        {
            var t = new System.Windows.Forms.Timer { Interval = 100 };
            // Every 100 ms, each open FrmDialog hands its lblMsg text to said and is closed, so no
            // modal message box blocks the test; the caller stops it by disposing, usually through
            // using.
            t.Tick += (s, e) => Application.OpenForms.OfType<FrmDialog>().ToList().ForEach(f => { said?.Invoke(f.Controls.Find("lblMsg", true)[0].Text); f.Close(); });
            t.Start();
            return t;
        }

        /// <summary>A cart of 3 × 8.50 and 1 × 61.00 = 86.50, as the main screen hands it to FrmPay.</summary>
        static WELVOLIN_Order Cart()
        {
            // OrderID is fixed at 1001, so a second Cart paid in the same test collides with the
            // first; Identify Insert marks the order and its lines as new rows.
            var o = new WELVOLIN_Order { OrderID = "1001", Identify = DBOperationType.Insert, OrderMoney = 86.5m, ReceivableMoney = 86.5m, CreateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") };
            o.LstDetails = new List<WELVOLIN_Order_Detail> {
                new WELVOLIN_Order_Detail { DetailID = "d1", OrderID = "1001", ItemSort = 1, GoodsCode = "6900000000011", GoodsName = "Juice", GoodsPrice = 8.5m, ActualPrice = 8.5m, SaleNum = 3, GoodsMoney = 25.5m, Identify = DBOperationType.Insert },
                new WELVOLIN_Order_Detail { DetailID = "d2", OrderID = "1001", ItemSort = 2, GoodsCode = "6900000000012", GoodsName = "Rice", GoodsPrice = 61m, ActualPrice = 61m, SaleNum = 1, GoodsMoney = 61m, Identify = DBOperationType.Insert } };
            o.LstPays = new List<WELVOLIN_Order_PayList>();
            return o;
        }

        static WELVOLIN_Order Pay(WELVOLIN_Order order, string tendered)
        {
            // The amount is written straight into lblCurrentPay and Pay is invoked with a null
            // argument; once the form hides or is disposed, the order is read back by ID, and
            // Single fails if no row was saved.
            var frm = new FrmPay(order);
            frm.Show();
            Field<Label>(frm, "lblCurrentPay").Text = tendered;
            Call(frm, "Pay", new object[] { null });
            Wait(() => frm.IsDisposed || !frm.Visible);
            return new OrderBll().SearchOrder("OrderID='" + order.OrderID + "'").Result.Single();
        }

        [Fact]
        public void CashPayWithChangeSavesTheOrderItsLinesAndThePay()
        {
            // 100 tendered on 86.50 due gives 100 − 86.50 = 13.50 change and a finished order.
            WELVOLIN_Order saved = Pay(Cart(), "100");
            Assert.Equal(1, saved.IsFinish);
            Assert.Equal(2, saved.LstDetails.Count);
            var pay = saved.LstPays.Single();
            Assert.Equal(100m, pay.ActualMoney);
            Assert.Equal(13.5m, pay.GiveChange);
            Assert.Equal("现金", pay.PayTypeName);
            // the ticket went to the receipt printer
            Assert.Contains(m_printed, l => l.Contains("总计:86.50"));
            Assert.Contains(m_printed, l => l.Contains("找零:13.50"));
            // an order whose number is taken fails to save: the pay screen stays open and says so
            string said = null;
            // This new Cart carries the OrderID 1001 that was just saved.
            var frm = new FrmPay(Cart());
            frm.Show();
            Field<Label>(frm, "lblCurrentPay").Text = "100";
            using (CloseDialogs(m => said = m))
            {
                Call(frm, "Pay", new object[] { null });
                // The dialog closer sets said when it sees the failure message, which ends the
                // wait.
                Wait(() => said != null);
            }
            Assert.StartsWith("单据保存失败", said);
            Assert.True(frm.Visible);
        }

        [Fact]
        public void PayingLessThanDueLeavesTheOrderOpenWithTheRestDue()
        {
            // 50 on 86.50 leaves 36.50 due and no change, so the order stays open.
            WELVOLIN_Order saved = Pay(Cart(), "50");
            Assert.Equal(0, saved.IsFinish);
            Assert.Equal(0m, saved.LstPays.Single().GiveChange);
            // Reopening FrmPay with the saved order works out the remainder from the pay already
            // recorded: 86.50 − 50 = 36.50.
            var again = new FrmPay(saved);
            again.Show();
            Assert.Equal("36.50", Field<Label>(again, "lblRemainPrice").Text);
            // the tendered amount keyed away again shows no change
            Field<Label>(again, "lblCurrentPay").Text = "";
            Assert.Equal("0.00", Field<Label>(again, "lblChange").Text);
        }

        [Fact]
        public void HungUpOrderIsTakenBackAndLeavesTheList()
        {
            // A JSON round trip turns the WELVOLIN_Order into a WELVOLIN_Order2 with the same
            // field values.
            var parked = Newtonsoft.Json.JsonConvert.DeserializeObject<WELVOLIN_Order2>(Newtonsoft.Json.JsonConvert.SerializeObject(Cart()));
            Assert.Equal(WELVOLIN.Utils.ResultCode.Success, new Order2Bll().HangUpOrder(parked).Code);
            var frm = new FrmHangUp();
            frm.Show();
            var grid = Field<DataGridView>(frm, "dataGridView1");
            // Only the one parked order is listed; DoEnter takes the selected row.
            Assert.Equal(1, grid.Rows.Count);
            grid.Rows[0].Selected = true;
            Call(frm, "DoEnter");
            Assert.Equal("1001", frm.SelectSource.OrderID);
            Assert.Equal(2, frm.SelectSource.LstDetails.Count);
            // Taking the order back removes it from the parked orders.
            Assert.Empty(new Order2Bll().Search("").Result);
        }

        [Fact]
        public void PartOfAnOrderIsReturnedAndNoMoreThanWasSoldStaysReturnable()
        {
            WELVOLIN_Order sold = Pay(Cart(), "100");
            var frm = new FrmReturnGoods(sold);
            frm.Show();
            using (CloseDialogs())
                Call(frm, "ReturnGoods", new Dictionary<WELVOLIN_Order_Detail, decimal> { { sold.LstDetails.First(d => d.DetailID == "d1"), 1m } });
            var ret = new OrderBll().SearchOrder("ReturnSourceOrder='1001'").Result.Single();
            Assert.Equal(1, ret.IsReturnOrder);
            Assert.Equal(-1m, ret.LstDetails.Single().SaleNum);
            // One juice at 8.50 comes back as quantity −1 and a pay of −8.50 on a separate order
            // pointing at 1001.
            Assert.Equal(-8.5m, ret.LstPays.Single().ActualMoney);
            // the list is reloaded with the return merged in: 2 of the 3 juices are left to return
            var juice = Field<List<object>>(frm, "lstEmpty").Cast<ReturnOrderItemEntity>().First(i => i.Code == "6900000000011" && !i.ReturnOrder);
            // 3 sold − 1 returned = 2 left, shown with two decimals.
            Assert.Equal("2.00", juice.CanReturnNum);
        }

        [Fact]
        public void TodaysOrdersAreListedAndFoundByNumber()
        {
            Pay(Cart(), "100");
            var frm = new FrmOrderList();
            // 退货 before an order is picked does not open the return screen
            Call(frm, "btnReturnGoods_BtnClick", null, EventArgs.Empty);
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is FrmReturnGoods);
            // With argument 5 and no search text, the list holds the order paid above; the text zz
            // matches no order.
            Assert.Equal("1001", ((List<OrderListEntity>)Call(frm, "QueryOrderListing", 5, "")).Single().OrderNo);
            Assert.Empty((List<OrderListEntity>)Call(frm, "QueryOrderListing", 5, "zz"));
        }

        [Fact]
        public void CashInAndOutAreRecordedWithASlipAndAnEmptyAmountIsRefused()
        {
            var frm = new FrmInOrOutMoney();
            frm.Show();
            // Clicking In with no amount entered saves nothing.
            Call(frm, "btnIn_BtnClick", null, EventArgs.Empty);
            Assert.Empty(new BaseBll<WELVOLIN_InOrOutMoney>().Search("").Result);
            // Save takes the amount, a remark and the direction, 1 for in and −1 for out; rows are
            // then ordered by id to check both in the order they were saved.
            Call(frm, "Save", 50m, "float", 1);
            Call(frm, "Save", 20m, "bank", -1);
            var rows = new BaseBll<WELVOLIN_InOrOutMoney>().Search("").Result.OrderBy(r => r.id).ToList();
            Assert.Equal(new[] { 1, -1 }, rows.Select(r => r.InOrOut));
            Assert.Equal(new[] { 50m, 20m }, rows.Select(r => r.ChangeMoney));
            // The 50 float printed a slip whose text includes 50.0.
            Assert.Contains(m_printed, l => l.Contains("50.0"));
        }

        [Fact]
        public void ShiftIsHandedOverAndItsTicketPrinted()
        {
            var frm = new FrmShift();
            frm.Show();
            // 对账: the given totals SQL fails on this database; it must not hold the handover's save
            Call(frm, "btnDuiZhang_BtnClick", frm, EventArgs.Empty);
            // ShiftAction runs the handover, which hides the form with DialogResult Ignore, saves
            // the shift as handed over and prints its ticket.
            Call(frm, "ShiftAction");
            Wait(() => !frm.Visible);
            Assert.Equal(DialogResult.Ignore, frm.DialogResult);
            Assert.Equal(1, new ShiftsBll().Search("").Result.Single().IsShifts);
            Assert.Contains(m_printed, l => l.Contains("交班单"));
        }

        void SignInToCloud()
        {
            string data = Path.Combine(m_dir, "cloud.json");
            // Port 0 lets the server choose a free port; its first output line starts with
            // listening, and its third space-separated word is taken as the API URL below.
            var server = Start("python3", $"\"{Root()}/stubs/CloudApi/server.py\" --port 0 --copy-to \"{data}\"", true);
            string line = server.StandardOutput.ReadLine();
            Assert.True(line != null && line.StartsWith("listening"), line);
            SystemParas.Instance.SetPara(new Dictionary<string, string> { { "APIUrl", line.Split(' ')[2] } });
            // A code of "1" is the successful login reply that the cloud calls below depend on.
            var login = APIHelper.Login("13800000001", "123456", false);
            Assert.True(login != null, "login null " + SystemParas.Instance.APIUrl);
            Assert.Equal("1", login.code);
        }

        [Fact]
        public void MemberIsFoundAndReturnedForTheSale()
        {
            SignInToCloud();
            // The member is looked up in the cloud after the form is shown, so m_vip is polled
            // rather than read at once.
            var frm = new FrmVIP("13900000001");
            frm.Show();
            Wait(() => frm.m_vip != null);
            Assert.Equal("13900000001", frm.m_vip.phone);
            Assert.Equal("13900000001", Field<Label>(frm, "lblPhone").Text);
        }

        [Fact]
        public void OnlineOrdersAreListedAndOneIsConfirmed()
        {
            SignInToCloud();
            var frm = new FrmWOrderList();
            frm.Show();
            // Order cards load asynchronously; the goods panel fills once the first card is
            // selected.
            Wait(() => Field<UCWOrderList>(frm, "pageOrderType").Controls.Count > 0);
            // the first card is selected: its goods (2 lines, each with a split line) are shown
            Wait(() => Field<Panel>(frm, "pnGoods").Controls.OfType<UCWOrderGoods>().Count() == 2);
            Assert.Equal(2, Field<Panel>(frm, "pnGoods").Controls.OfType<UCWOrderGoods>().Count());
            // After confirming, the order must appear among confirmed orders and no longer among
            // those still awaiting confirmation.
            Assert.True(B_Order.ConfirmUserOrder("W202405010001").IsSuccess);
            Assert.Contains(APIHelper.GetWOrder(APIWOrderStatusRequest.confirmed).orders, o => o.orderNo == "W202405010001");
            Assert.DoesNotContain(APIHelper.GetWOrder(APIWOrderStatusRequest.confirm).orders, o => o.orderNo == "W202405010001");
        }

        [Fact]
        public void StockOutSavesTheScannedGoodsAsPlusAndMinusLeaveThemDeliversTheOrderAndPrintsIt()
        {
            SignInToCloud();
            // The order is confirmed first so that it can be stocked out; the two goods are saved
            // so the scanned codes resolve.
            Assert.True(B_Order.ConfirmUserOrder("W202405010001").IsSuccess);
            new GoodsBll().SaveGoods(new List<WELVOLIN_Goods> {
                new WELVOLIN_Goods { ID = "g011", Code = "6900000000011", Name = "Orange juice 1L", Price_unit = 8.5m },
                new WELVOLIN_Goods { ID = "g019", Code = "6900000000019", Name = "Chocolate bar", Price_unit = 4.5m } });
            var frm = new FrmWOrderCar(new WOrderEntity { OrderNO = "W202405010001", Money = 21.5m });
            frm.Show();
            var box = Field<UCTextBoxEx>(frm, "txtInput");
            foreach (string code in new[] { "6900000000011", "6900000000011", "6900000000019" })
            {
                box.InputText = code;
                Call(frm, "txtSearch_SearchClick", null, EventArgs.Empty);
                // Each scan must empty the input box before the next code goes in.
                Assert.Equal("", box.InputText);
            }
            // + on the first line makes it 2, − on the last takes it out
            var cart = Field<UCShopingCart>(frm, "shoppingCart");
            // Matches a line control to the i-th cart entry by its DataSource, not by its position
            // among the controls.
            UCShopingCartItemLine Line(int i) => cart.Controls.OfType<UCShopingCartItemLine>().First(l => l.DataSource == cart.Source[i]);
            Line(0).NumAddClick();
            // The chocolate bar at quantity 1 drops out, and the first juice line goes from 1 to
            // 2, so the saved lines are juice 2 and juice 1.
            Line(2).NumMinusClick();
            Call(frm, "btnPay_BtnClick", null, EventArgs.Empty);
            Assert.Equal(DialogResult.OK, frm.DialogResult);
            // The delivered goods are saved under the online order's number and sorted by
            // ItemSort.
            var lines = new OrderBll().SearchOrder("OrderID='W202405010001'").Result.Single().LstDetails.OrderBy(d => d.ItemSort);
            Assert.Equal(new[] { "6900000000011", "6900000000011" }, lines.Select(d => d.GoodsCode));
            Assert.Equal(new[] { 2m, 1m }, lines.Select(d => d.SaleNum));
            Assert.Contains(APIHelper.GetWOrder(APIWOrderStatusRequest.delivering).orders, o => o.orderNo == "W202405010001");
            // the ticket: name, price, quantity, discount per line
            Assert.Equal("2.00", m_printed[m_printed.FindIndex(l => l.Contains("Orange juice 1L")) + 2].Trim());
            Assert.DoesNotContain(m_printed, l => l.Contains("Chocolate bar"));
        }
    }
}
