/*
 * Drives the POS upload path end to end against CloudApiServer, which listens on m_api.Url and
 * keeps its records in the JSON file m_api.DataFile. xUnit builds a new instance per test, so each
 * test gets its own database folder and server from the constructor. Each test signs in through
 * QrLogin and then triggers an upload. It then polls the data file with Cloud until the record
 * appears, and the local database with Until until the row's IsSaveCloud flag is set. Dispose
 * stops the program's services before closing the server, then deletes the folder.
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
using WELVOLIN.Common.Loger;
using WELVOLIN.Common.Sys;
using WELVOLIN.Controls.Forms;
using WELVOLIN.Models;
using WELVOLIN.POS.Forms;
using WELVOLIN.POS.Helpers;
using Xunit;

namespace WELVOLIN.Tests
{
    using Common = WELVOLIN.POS.Helpers.Common;

    /// <summary>
    /// After a QR login (FrmLogin.LoginSuccessed) the program's upload threads send orders, logs and shifts to
    /// the cloud API stand-in and mark them uploaded; the login reply is kept for the pay screen's member check.
    /// </summary>
    public class UploadTests : IDisposable
    {
        /// <summary>
        /// These flags reach private and static members, so the tests can call form handlers and
        /// read fields that are not public.
        /// </summary>
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;
        readonly string m_dir = Path.Combine(Path.GetTempPath(), "welvolin-upload-" + Guid.NewGuid().ToString("N"));
        readonly CloudApiServer m_api = new CloudApiServer();

        public UploadTests()
        {
            Directory.CreateDirectory(m_dir);
            Assert.True(CommonHelper.InitDB(m_dir));
            // APIUrl sends the program's API calls to this test's server. The other two parameters
            // are fixed, so every test starts from the same settings.
            SystemParas.Instance.SetPara(new Dictionary<string, string> { { "APIUrl", m_api.Url }, { "Operation_ShiftToLogin", "true" }, { "Operation_UsePrinter", "false" } });
        }

        public void Dispose()
        {
            // Services stop before the server is disposed, so the upload threads are not left
            // calling a closed server.
            POSHelper.StopServices();
            m_api.Dispose();
            try { Directory.Delete(m_dir, true); } catch (IOException) { }
        }

        /// <summary>A person confirms the shown QR code as the cashier; the login form signs the cashier in.</summary>
        static void QrLogin(string url)
        {
            var qrcode = (API_AuthQrcode)Common.GetLoginQrCode();
            // The key sent to confirm is everything after the first "key=" in authkey. For
            // example, an authkey ending "?key=abc" sends "abc".
            using (var web = new WebClient())
                web.UploadString(url + "_stub/qrcode/confirm", "{\"key\":\"" + qrcode.authkey.Substring(qrcode.authkey.IndexOf("key=") + 4) + "\",\"username\":\"13800000001\"}");
            // LoginSuccessed is private, so it is invoked by reflection. It receives the state
            // APIHelper.AuthState returns for the now-confirmed key, and the form is never shown.
            using (var frm = new FrmLogin())
                typeof(FrmLogin).GetMethod("LoginSuccessed", Any).Invoke(frm, new object[] { APIHelper.AuthState(qrcode.authkey) });
        }

        /// <summary>Waits up to 20 s for the stand-in's data file to hold a matching entry.</summary>
        JToken Cloud(string list, Func<JToken, bool> match)
        {
            // 200 tries with 100 ms sleeps give the 20 s limit; null means nothing matched in
            // time.
            for (int i = 0; i < 200; i++)
            {
                try
                {
                    // A JsonReaderException, for instance from a partly written file, counts as no
                    // match yet, and the loop tries again.
                    JToken hit = JObject.Parse(File.ReadAllText(m_api.DataFile))[list].FirstOrDefault(match);
                    if (hit != null) return hit;
                }
                catch (Newtonsoft.Json.JsonReaderException) { }
                // DoEvents pumps this thread's message queue, so work posted to it can run while
                // the test waits.
                Application.DoEvents();
                Thread.Sleep(100);
            }
            return null;
        }

        /// <summary>
        /// Until gives up silently after tenths × 100 ms (10 s by default, 20 s with 200). Each
        /// caller therefore asserts the condition again afterwards to get a clear failure.
        /// </summary>
        static void Until(Func<bool> done, int tenths = 100) { for (int i = 0; i < tenths && !done(); i++) Thread.Sleep(100); }

        [Fact]
        public void PaidOrderIsUploadedWithItsLinesAndPaysAndMarked()
        {
            QrLogin(m_api.Url);
            // The amounts agree with each other. 10 paid against 8.5 receivable leaves 1.5 change,
            // and the single pay line repeats these figures.
            var order = new WELVOLIN_Order { OrderID = "U1", Identify = DBOperationType.Insert, IsFinish = 1, OrderMoney = 8.5m, ReceivableMoney = 8.5m, ActualMoney = 10m, GiveChange = 1.5m, CreateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") };
            order.LstDetails = new List<WELVOLIN_Order_Detail> { new WELVOLIN_Order_Detail { DetailID = "d1", OrderID = "U1", ItemSort = 1, GoodsId = "g001", GoodsName = "Juice", GoodsPrice = 8.5m, ActualPrice = 8.5m, SaleNum = 1, GoodsMoney = 8.5m, Identify = DBOperationType.Insert } };
            order.LstPays = new List<WELVOLIN_Order_PayList> { new WELVOLIN_Order_PayList { OrderID = "U1", PayType = 2, ActualMoney = 10m, GiveChange = 1.5m, Identify = DBOperationType.Insert } };
            Assert.Equal(WELVOLIN.Utils.ResultCode.Success, new OrderBll().SaveOrder(order).Code);
            Common.StartUploadOrder();   // as FrmPay does after a payment

            // The uploaded record uses the server's field names: no for OrderID, goodsId for the
            // detail lines and payList for the pays.
            JToken up = Cloud("orders", o => (string)o["no"] == "U1");
            Assert.NotNull(up);
            Assert.Equal("Juice", (string)up["goodsId"].Single()["goodsName"]);
            // The uploaded money is 8.5, not the 10 handed over, which matches the pay line's
            // ActualMoney minus GiveChange.
            Assert.Equal(8.5m, (decimal)up["payList"].Single()["money"]);
            // The flag is set after the upload completes, so it is polled rather than read once.
            Until(() => new OrderBll().SearchOrder("OrderID='U1'").Result.Single().IsSaveCloud == 1);
            Assert.Equal(1, new OrderBll().SearchOrder("OrderID='U1'").Result.Single().IsSaveCloud);
        }

        [Fact]
        public void LoggedActionIsUploadedAndMarked()
        {
            QrLogin(m_api.Url);
            // Program.Main wakes the log thread on each database log entry
            var wake = (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), typeof(FrmLogin).Assembly.GetType("PosStartup.Program").GetMethod("DBLoger_InsertLoged", Any));
            // The handler is subscribed only around Write. The event fires for this entry, and the
            // finally block detaches the handler even if Write throws.
            LogFactory.DBLoger.InsertLoged += wake;
            try { LogFactory.DBLoger.Write("打开钱箱", "OpenCashBox", "Cashier"); }
            finally { LogFactory.DBLoger.InsertLoged -= wake; }

            Assert.NotNull(Cloud("logs", l => (string)l["logText"] == "打开钱箱"));
            // The test waits until no log row at all is still unmarked, not just this entry.
            Until(() => new BaseBll<WELVOLIN_Log>().Search("IsSaveCloud=0").Result.Count == 0);
            Assert.Empty(new BaseBll<WELVOLIN_Log>().Search("IsSaveCloud=0").Result);
        }

        [Fact]
        public void HandedOverShiftIsUploadedWithItsEndTime()
        {
            QrLogin(m_api.Url);
            // The id is taken from the login's shift before the handover, so the uploaded record
            // can be matched by it.
            string id = Common.LoginUser.Shifts.ID;
            // the handover comes after the login's background work (categories are its last download) and its shift upload
            Until(() => new BaseBll<WELVOLIN_Goods_Category>().Search("").Result.Count > 0);
            Until(() => new ShiftsBll().SelectEntityByWhere("IsSaveCloud=0") == null, 200);
            var frm = new FrmShift();
            frm.Show();
            typeof(FrmShift).GetMethod("ShiftAction", Any).Invoke(frm, null);

            // A non-null endTime separates the handed-over shift from the earlier upload of the
            // same id, which had none.
            Assert.NotNull(Cloud("shifts", s => (string)s["id"] == id && (string)s["endTime"] != null));
            frm.Dispose();
        }

        [Fact]
        public void MemberPayIsRefusedWithTheShopsMessageFromTheLoginReply()
        {
            // The data file is edited before login, so the login reply carries qfStatus 0 and the
            // qfMsg text that the pay screen is expected to show.
            JObject data = JObject.Parse(File.ReadAllText(m_api.DataFile));
            data["owners"][0]["qfStatus"] = 0;
            data["owners"][0]["qfMsg"] = "欠费停用";
            File.WriteAllText(m_api.DataFile, data.ToString());
            QrLogin(m_api.Url);
            var order = new WELVOLIN_Order { OrderID = "U2", Identify = DBOperationType.Insert, OrderMoney = 8.5m, ReceivableMoney = 8.5m, LstDetails = new List<WELVOLIN_Order_Detail>(), LstPays = new List<WELVOLIN_Order_PayList>() };
            using (var frm = new FrmPay(order))
            {
                frm.Show();
                // The object in field KENPGMFPHEFIPONMKNFPJGOMPJLHLODBKLPJ is used as the click
                // sender. Refusal is then checked two ways: the Tag of the control in
                // ABAHAIAMLEGMHHLHAMOEEFFKLFEHNKOFHMED must not become that object, and an open
                // FrmTips must end with the qfMsg text.
                object member = typeof(FrmPay).GetField("KENPGMFPHEFIPONMKNFPJGOMPJLHLODBKLPJ", Any).GetValue(frm);
                typeof(FrmPay).GetMethod("btnPayType_BtnClick", Any).Invoke(frm, new[] { member, EventArgs.Empty });
                Assert.NotSame(member, ((Control)typeof(FrmPay).GetField("ABAHAIAMLEGMHHLHAMOEEFFKLFEHNKOFHMED", Any).GetValue(frm)).Tag);
                Assert.Contains(Application.OpenForms.OfType<FrmTips>(), t => t.Text.EndsWith("欠费停用"));
            }
        }
    }
}
