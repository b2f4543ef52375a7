/*
 * Drives the pay screen's scan payment end to end through reflection, against a local HTTP server
 * that records payments in a JSON data file. Each test instance gets its own database folder, a
 * logged-in cashier, a printer that collects lines into a list, and parameters that point the API
 * at the server. Ping measures the network level first, because the scan path depends on it. Scan
 * then shows the pay screen, picks scan pay and submits a code, and the tests poll the data file
 * and the saved order for the outcome. Dispose closes every open form, stops the server and
 * removes the folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using WELVOLIN.Bll;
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
    /// Scan pay against the cloud API stand-in: the network level measured by the main
    /// screen's ping timer, then a scanned code on the pay screen charged, polled and either closed
    /// (unpaid) or finished (paid by the test's own mark call).
    /// </summary>
    public class ScanPayTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so a fresh GUID folder gives each test an
        /// empty database.
        /// </summary>
        readonly string m_dir = Path.Combine(Path.GetTempPath(), "welvolin-scanpay-" + Guid.NewGuid().ToString("N"));
        readonly List<string> m_printed = new List<string>();
        readonly CloudApiServer m_api = new CloudApiServer();

        public ScanPayTests()
        {
            Directory.CreateDirectory(m_dir);
            Assert.True(CommonHelper.InitDB(m_dir));
            Assert.True(Common.LoadParameters());
            new UserInfoBll().SaveUser(new List<WELVOLIN_UserInfo> { new WELVOLIN_UserInfo { UseID = "u1", UseName = "Cashier", UserPhone = "13800000001", UsePassword = "123456" } });
            Common.LoginUser = new UserInfoBll().Login("13800000001").Result;
            Common.CurrentPrinter = new SalesTests.Printer { Lines = m_printed };
            // APIUrl is set before the API login below so that login reaches the local server; the
            // paid-scan test later raises CheckPayTime from this 3 to 10.
            SystemParas.Instance.SetPara(new Dictionary<string, string> { { "APIUrl", m_api.Url }, { "CustomerDisplayCom", "" }, { "CheckPayTime", "3" } });
            Assert.Equal("1", APIHelper.Login("13800000001", "123456", false).code);
        }

        public void Dispose()
        {
            // The open forms are copied to a list first, because disposing a form removes it from
            // Application.OpenForms while that collection is being enumerated.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
            m_api.Dispose();
            // An IOException while deleting is swallowed, so cleanup cannot turn a passing test
            // into a failure.
            try { Directory.Delete(m_dir, true); } catch (IOException) { }
        }

        /// <summary>
        /// Polls up to seconds × 40 times with 25 ms sleeps, so the default of 10 gives about 400
        /// checks over 10 seconds. DoEvents lets form timers and posted callbacks run on this
        /// thread in the meantime, and a timeout returns quietly, leaving the assertions that
        /// follow to fail.
        /// </summary>
        static void Wait(Func<bool> done, int seconds = 10) { for (int i = 0; i < seconds * 40 && !done(); i++) { Application.DoEvents(); Thread.Sleep(25); } }

        /// <summary>
        /// A wrong name makes GetField return null, so the call throws instead of reading anything.
        /// </summary>
        static T Field<T>(object o, string name) =>
            (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);

        static void Call(object o, string name, params object[] args) =>
            o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args);

        /// <summary>One tick of the main screen's ping timer (as the designer wires it).</summary>
        static int Ping(int before)
        {
            using (var main = new FrmMain())
            {
                var timer = Field<System.Windows.Forms.Timer>(main, "timerPing");
                Assert.True(timer.Enabled);
                // NetLevel is preset to before so that the wait below can see the tick change it.
                Common.NetLevel = before;
                // Timer.OnTick is protected, so invoking it through reflection raises the Tick
                // handlers at once instead of waiting for the interval.
                typeof(System.Windows.Forms.Timer).GetMethod("OnTick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(timer, new object[] { EventArgs.Empty });
                // If the level does not change within 5 seconds, the preset value is returned
                // unchanged.
                Wait(() => Common.NetLevel != before, 5);
            }
            return Common.NetLevel;
        }

        /// <summary>
        /// Takes the newest recorded payment, or null when there is none; a file without a payments
        /// key yields an empty array rather than a null reference.
        /// </summary>
        JToken Payment() => ((JArray)JObject.Parse(File.ReadAllText(m_api.DataFile))["payments"] ?? new JArray()).LastOrDefault();

        static WELVOLIN_Order Cart()
        {
            // Order 2001 for 86.50 with one line and no payments, flagged for insert.
            var o = new WELVOLIN_Order { OrderID = "2001", Identify = DBOperationType.Insert, OrderMoney = 86.5m, ReceivableMoney = 86.5m, CreateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") };
            o.LstDetails = new List<WELVOLIN_Order_Detail> {
                new WELVOLIN_Order_Detail { DetailID = "d1", OrderID = "2001", ItemSort = 1, GoodsCode = "6900000000011", GoodsName = "Juice", GoodsPrice = 86.5m, ActualPrice = 86.5m, SaleNum = 1, GoodsMoney = 86.5m, Identify = DBOperationType.Insert } };
            o.LstPays = new List<WELVOLIN_Order_PayList>();
            return o;
        }

        /// <summary>
        /// Returns null when the order was never saved; a duplicate row would make SingleOrDefault
        /// throw.
        /// </summary>
        static WELVOLIN_Order Saved() => new OrderBll().SearchOrder("OrderID='2001'").Result.SingleOrDefault();

        /// <summary>The pay screen with 扫码支付 chosen and a code scanned into 付款码 (Enter).</summary>
        static FrmPay Scan(WELVOLIN_Order order, string amount = null)
        {
            var frm = new FrmPay(order);
            frm.Show();
            if (amount != null) Field<Label>(frm, "lblCurrentPay").Text = amount;
            // The handler gets the scan button as its sender, which selects scan pay before the
            // code is entered.
            Call(frm, "btnPayType_BtnClick", Field<UCBtnFillet>(frm, "btnScanPay"), EventArgs.Empty);
            Field<TextBox>(frm, "txtCode").Text = "134567890123456789";
            Call(frm, "textBox1_KeyDown", null, new KeyEventArgs(Keys.Return));
            return frm;
        }

        [Fact]
        public void ScanPayIsRefusedOnceTheCloudIsUnreachable()
        {
            // With the server up the level must exceed 1; once the server stops, a tick started
            // from 3 must drop it to 0.
            Assert.True(Ping(0) > 1);
            m_api.Dispose();
            Assert.Equal(0, Ping(3));
            Scan(Cart());
            Assert.Contains(Application.OpenForms.OfType<FrmTips>(), f => f.Text == "当前网络不可用，无法使用聚合支付");
        }

        [Fact]
        public void UnpaidScanIsPolledClosedAndLeavesTheRestDue()
        {
            Ping(0);
            // 50.00 in cash first, then the rest scanned; the cashier answers the confirm dialog with Cancel
            var cash = new FrmPay(Cart());
            cash.Show();
            Field<Label>(cash, "lblCurrentPay").Text = "50";
            // Pay with a null sender takes the 50 in cash, and the wait ends once this screen is
            // hidden.
            Call(cash, "Pay", new object[] { null });
            Wait(() => !cash.Visible);
            var t = new System.Windows.Forms.Timer { Interval = 100 };
            // A Windows Forms timer ticks through the message loop that Wait pumps, so every 100
            // ms any open FrmDialog is closed on this thread.
            t.Tick += (s, e) => Application.OpenForms.OfType<FrmDialog>().ToList().ForEach(f => f.Close());
            t.Start();
            var frm = Scan(Saved());
            // The scan is over only when the server shows the payment CLOSED and the code box is
            // enabled again.
            Wait(() => (string)Payment()?["state"] == "CLOSED" && Field<TextBox>(frm, "txtCode").Enabled);
            t.Stop();
            Assert.Equal("CLOSED", (string)Payment()["state"]);
            // Amounts reach the server in cents: 86.50 − 50.00 leaves 36.50, sent as 3650.
            Assert.Equal(3650m, (decimal)Payment()["total_amount"]);
            WELVOLIN_Order saved = Saved();
            Assert.Equal(0, saved.IsFinish);
            Assert.Equal(50m, saved.LstPays.Single().ActualMoney);
            Assert.True(frm.Visible);
            Assert.Equal("36.50", Field<Label>(frm, "lblRemainPrice").Text);
        }

        [Fact]
        public void ScanMarkedPaidFinishesTheOrderPrintsAndCloses()
        {
            Ping(0);
            SystemParas.Instance.SetPara(new Dictionary<string, string> { { "CheckPayTime", "10" } });
            var frm = Scan(Cart());
            Wait(() => Payment() != null);
            // Posting the recorded payment to the server's mark route turns it paid, which the pay
            // screen's polling then picks up.
            new WebClient().UploadString(m_api.Url + "_stub/pay/mark", Payment().ToString());
            // OK closes the pay screen as the main screen shows it (modal)
            Wait(() => frm.DialogResult == DialogResult.OK, 20);
            Assert.Equal(DialogResult.OK, frm.DialogResult);
            WELVOLIN_Order saved = Saved();
            Assert.Equal(1, saved.IsFinish);
            Assert.Equal(1, saved.LstPays.Single().IsVer);
            Assert.Equal("SUCCESS", (string)Payment()["state"]);
            Assert.Contains(m_printed, l => l.Contains("总计:86.50"));
            // a scan for an order whose number is taken fails to save and charges nothing
            string said = null;
            // The callback stores each dialog message it is handed, so the wait below ends at the
            // first one.
            using (SalesTests.CloseDialogs(m => said = m))
            {
                Scan(Cart());
                Wait(() => said != null);
            }
            Assert.StartsWith("单据保存失败", said);
            // Order 2001 already exists from the finished scan, so the second cart cannot be
            // inserted and the payments list still holds only the earlier entry.
            Assert.Single((JArray)JObject.Parse(File.ReadAllText(m_api.DataFile))["payments"]);
        }
    }
}
