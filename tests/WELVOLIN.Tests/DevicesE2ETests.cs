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
using WELVOLIN.Common.Sys;
using WELVOLIN.Models;
using WELVOLIN.POS.Forms;
using Xunit;

namespace WELVOLIN.Tests
{
    using Common = WELVOLIN.POS.Helpers.Common;

    /// <summary>
    /// Devices as the program joins them: the settings stubs/Devices/start.sh writes, read by
    /// 007's Common.Init* at start, and the main screen's own loop, against the devices.py stand-ins.
    /// </summary>
    public class DevicesE2ETests : IDisposable
    {
        /// <summary>
        /// xUnit creates one instance per test, so each test gets its own folder, database and
        /// received files.
        /// </summary>
        readonly string m_dir = Path.Combine(Path.GetTempPath(), "welvolin-e2e-" + Guid.NewGuid().ToString("N"));
        readonly List<Process> m_devices = new List<Process>();
        /// <summary>
        /// Captured before any test replaces the static printer, so that Dispose can restore it.
        /// </summary>
        readonly WELVOLIN.Common.Printer.IPrinter m_printer = Common.CurrentPrinter;

        public DevicesE2ETests()
        {
            Directory.CreateDirectory(m_dir);
            // InitDB must succeed first, because LoadParameters reads the parameters from that
            // database.
            Assert.True(CommonHelper.InitDB(m_dir));
            Common.LoadParameters();
        }

        public void Dispose()
        {
            Common.StopAutoWightResult();
            Common.CurrentPrinter = m_printer;
            m_devices.ForEach(p => { p.Kill(); p.WaitForExit(); });
        }

        /// <summary>
        /// CallerFilePath is filled in at compile time with this source file's path, and two levels
        /// up from it is the folder that holds stubs/Devices.
        /// </summary>
        static string Root([CallerFilePath] string file = "") => Path.GetFullPath(Path.Combine(Path.GetDirectoryName(file), "..", ".."));

        /// <summary>
        /// Polls up to 200 times at 25 ms, about 5 seconds, and pumps Windows Forms messages each
        /// round so that Invoke calls and timers on this thread can run. On timeout it returns
        /// silently and leaves the failure to the assertion that follows.
        /// </summary>
        static void Wait(Func<bool> done) { for (int i = 0; i < 200 && !done(); i++) { Application.DoEvents(); Thread.Sleep(25); } }

        /// <summary>devices.py's network printer on a free port; what it receives lands in the file.</summary>
        int StartPrinter(string received)
        {
            // Binding port 0 lets the OS choose a free loopback port. The listener is stopped at
            // once so that devices.py can bind the same number.
            var l = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0); l.Start(); int port = ((System.Net.IPEndPoint)l.LocalEndpoint).Port; l.Stop();
            // Added to m_devices so that Dispose kills it even when the test fails.
            m_devices.Add(Process.Start(new ProcessStartInfo("python3", $"\"{Root()}/stubs/Devices/devices.py\" tcp --port {port} --out {received}") { UseShellExecute = false }));
            Wait(() => { try { using (new System.Net.Sockets.TcpClient("127.0.0.1", port)) return true; } catch (System.Net.Sockets.SocketException) { return false; } });
            return port;
        }

        static string Received(string file)
        {
            // Waits for a non-empty file and decodes it as GB2312 so the Chinese text can be
            // matched. If the file never appears it returns "", and the Contains assertions then
            // fail.
            Wait(() => File.Exists(file) && File.ReadAllBytes(file).Length > 0);
            return File.Exists(file) ? System.Text.Encoding.GetEncoding("GB2312").GetString(File.ReadAllBytes(file)) : "";
        }

        [Fact]
        public void PaidOrdersTicketGoesToTheNetworkPrinterTheSettingsName()
        {
            string received = Path.Combine(m_dir, "receipt.bin");
            int port = StartPrinter(received);
            // InitPrinter reads these three parameters, so SetPara must come before it.
            SystemParas.Instance.SetPara(new Dictionary<string, string> { { "Print_PrintType", "NetPrint" }, { "Print_NetIP", "127.0.0.1" }, { "Print_NetPort", port.ToString() } });
            Common.InitPrinter();
            var order = new WELVOLIN_Order { OrderID = "639328537072376890", OrderMoney = 9.9m, ReceivableMoney = 9.9m, ActualMoney = 10m, GiveChange = 0.1m, IsFinish = 1 };
            order.LstDetails.Add(new WELVOLIN_Order_Detail { GoodsCode = "6900000000008", GoodsName = "Mango", GoodsPrice = 9.9m, ActualPrice = 9.9m, SaleNum = 1m });
            // Runs on its own thread because a failure shows a MessageBox that would block the
            // test. Join gives up after 10 seconds, and IsBackground keeps a stuck thread from
            // holding the process open.
            var print = new Thread(() => Common.PrintOrder(order, "购物小票")) { IsBackground = true }; // a failure shows a MessageBox
            print.Start();
            print.Join(10000);
            Wait(() => File.Exists(received) && File.ReadAllBytes(received).Length > 0);
            var bytes = File.ReadAllBytes(received);
            // The ticket must begin with ESC @ (0x1B 0x40), the ESC/POS command that resets the
            // printer.
            Assert.Equal(new byte[] { 0x1B, 0x40 }, bytes.Take(2));
            Assert.Contains("订单号:639328537072376890", System.Text.Encoding.GetEncoding("GB2312").GetString(bytes));
        }

        [Fact]
        public void CartsGoodsLabelCarriesNameUnitPriceAndBarcode()
        {
            string received = Path.Combine(m_dir, "label.bin");
            int port = StartPrinter(received);
            SystemParas.Instance.SetPara(new Dictionary<string, string> { { "CustomerDisplayCom", "" }, { "LabelPrint_PrintType", "NetPrint" }, { "LabelPrint_NetIP", "127.0.0.1" }, { "LabelPrint_NetPort", port.ToString() }, { "LabelPrint_Location_Unit_2", "30,12" } });
            Common.InitLabelPrinter();
            // The goods must be saved before the search so that scanning the code finds them.
            // Measurement_unit is the unit the label is checked for.
            new GoodsBll().SaveGoods(new List<WELVOLIN_Goods> { new WELVOLIN_Goods { ID = "g1", Code = "6900000000008", Name = "Mango", Price_unit = 9.9m, Measurement_unit = "斤" } });
            using (var main = new FrmMain())
            {
                ((TextBox)typeof(FrmMain).GetProperty("txtSearch", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(main)).Text = "6900000000008";
                // Invokes the private search handler as if the cashier pressed search, which adds
                // the goods to m_currentOrder.
                typeof(FrmMain).GetMethod("txtSearch_SearchClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(main, new object[] { null, null });
                // The label form is built from the current order's detail lines, and invoking its
                // DoEnter sends the labels.
                var frm = new FrmPrintLabel(main.m_currentOrder.LstDetails);
                typeof(FrmPrintLabel).GetMethod("DoEnter", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frm, null);
            }
            string label = Received(received);
            Assert.Contains("\"Mango\"", label);
            Assert.Contains("\"斤\"", label);
            // The price 9.9m is expected on the label with two decimals, as 9.90.
            Assert.Contains("价格:9.90", label);
            Assert.Contains("6900000000008", label);
        }

        [Fact]
        public void PickUpSlipPrintsOnANewDatabase()
        {
            string received = Path.Combine(m_dir, "receipt.bin");
            int port = StartPrinter(received);
            SystemParas.Instance.SetPara(new Dictionary<string, string> { { "Print_PrintType", "NetPrint" }, { "Print_NetIP", "127.0.0.1" }, { "Print_NetPort", port.ToString() }, { "Operation_UsePrinter", "1" } });
            Common.InitPrinter();
            Common.PrintPickUpGoodsOrder(new List<WELVOLIN.Controls.Controls.WOrderGoodsEntity> { new WELVOLIN.Controls.Controls.WOrderGoodsEntity { Name = "Chocolate bar", Count = 1, Money = 4.5m } }, "A01", "2024-05-01 10:00");
            Assert.Contains("Chocolate bar", Received(received));
        }

        [Fact]
        public void ScaleWeightShowsOnTheMainScreensWeightLabel()
        {
            // devices.py creates the scale's serial device at dev and reads the weight it reports
            // from the weight file.
            string dev = Path.Combine(m_dir, "scale"), weight = Path.Combine(m_dir, "weight");
            File.WriteAllText(weight, "1.234");
            m_devices.Add(Process.Start(new ProcessStartInfo("python3", $"\"{Root()}/stubs/Devices/devices.py\" scale --dev {dev} --brand DaHua_Asc30AB --weight-file {weight}") { UseShellExecute = false }));
            // The device must exist before the WeightScale_COM setting points at it.
            Wait(() => File.Exists(dev));
            // WeightScale_Name must match the --brand given to devices.py, so that both sides use
            // the same frame format.
            SystemParas.Instance.SetPara(new Dictionary<string, string> { { "CustomerDisplayCom", "" }, { "WeightScale_Name", "DaHua_Asc30AB" }, { "WeightScale_COM", dev },
                { "WeightScale_BaudRate", "9600" }, { "WeightScale_DataLength", "8" }, { "WeightScale_StopLength", "1" }, { "WeightScale_Parity", "0" }, { "WeightScale_Time", "100" }, { "WeightScale_AutoGetWeight", "1" } });
            // The category and the goods are saved before FrmMain is built, so that LoadRootClass
            // runs against a database that holds them.
            new Goods_CategoryBll().SaveCategory(new List<WELVOLIN_Goods_Category> { new WELVOLIN_Goods_Category { CategoryID = "c1", CategoryName = "Fruit" } });
            new GoodsBll().SaveGoods(new List<WELVOLIN_Goods> { new WELVOLIN_Goods { ID = "g1", Code = "6900000000008", Name = "Mango", Category_Id = "c1", Price_unit = 9.9m } });
            using (var frm = new FrmMain())
            {
                frm.CreateControl(); // a handle for the loop's Invoke (Show would run the order recovery, FrmMain.OrderRecovery)
                frm.LoadRootClass();
                // InitWeightScale reads the WeightScale_* parameters set above, and
                // StartAutoWightResult then starts the loop that writes labScaleWeigh.
                Common.InitWeightScale();
                Common.StartAutoWightResult();
                var label = (Label)typeof(FrmMain).GetField("labScaleWeigh", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(frm);
                // The file holds 1.234 and the label shows it with two decimals and a full-width
                // colon, so the text must match exactly.
                Wait(() => label.Text == "重量：1.23");
                Assert.Equal("重量：1.23", label.Text);
                // The loop is stopped while the form still exists, before the using block disposes
                // FrmMain.
                Common.StopAutoWightResult();
            Common.CurrentPrinter = m_printer;
                Thread.Sleep(300);
            }
        }
    }
}
