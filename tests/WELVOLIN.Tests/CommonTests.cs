using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using Mono.Data.Sqlite;
using WELVOLIN.Bll;
using WELVOLIN.Common.CustomerDispiay;
using WELVOLIN.Common.Loger;
using WELVOLIN.Common.Printer;
using WELVOLIN.Common.Sys;
using WELVOLIN.Common.WeightScale;
using WELVOLIN.Common.WeightScale.BarCodeWeightScale;
using WELVOLIN.Common.WeightScale.ComWeightScale;
using WELVOLIN.Models;
using Xunit;

namespace WELVOLIN.Tests
{
    /// <summary>
    /// 003 Common: receipts, printers, drawer, scales, pole display and the DB log, driven against
    /// the device stand-ins in stubs/Devices (devices.py; serial ones need LD_PRELOAD=libptyshim.so,
    /// which stubs/Devices/Devices.targets gives the test host).
    /// </summary>
    public class CommonTests
    {
        /// <summary>
        /// CallerFilePath fills in this source file's path at compile time. From
        /// tests/WELVOLIN.Tests the path goes up two folders to the repository root, which is where
        /// stubs/Devices is found.
        /// </summary>
        static string Root([CallerFilePath] string file = "") { return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(file), "..", "..")); }

        /// <summary>
        /// Polls at most 100 times, 50 ms apart, so about 5 seconds. On timeout it returns quietly,
        /// and the assertion that follows is what reports the failure.
        /// </summary>
        static void WaitFor(Func<bool> done) { for (int i = 0; i < 100 && !done(); i++) Thread.Sleep(50); }

        /// <summary>A device stand-in process; Out is the file that records what the device received.</summary>
        sealed class Device : IDisposable
        {
            readonly Process process;
            public readonly string Out = Path.GetTempFileName();
            public readonly int Port;
            public readonly string Dev = Path.Combine(Path.GetTempPath(), "dev" + Guid.NewGuid().ToString("N"));

            public Device(string kind, string args = "")
            {
                var l = new TcpListener(IPAddress.Loopback, 0); l.Start(); Port = ((IPEndPoint)l.LocalEndpoint).Port; l.Stop();
                process = Process.Start(new ProcessStartInfo("python3", $"\"{Root()}/stubs/Devices/devices.py\" {kind} --port {Port} --dev {Dev} --out {Out} {args}") { UseShellExecute = false });
                if (kind == "tcp") WaitFor(() => { try { new TcpClient("127.0.0.1", Port).Close(); return true; } catch { return false; } });
                else WaitFor(() => File.Exists(Dev));
            }

            public string Received(string expected)
            {
                // The output is decoded as GB2312 so that Chinese text sent to the devices can be
                // matched. The whole file is returned once the expected text shows up.
                WaitFor(() => File.ReadAllText(Out, Encoding.GetEncoding("GB2312")).Contains(expected));
                return File.ReadAllText(Out, Encoding.GetEncoding("GB2312"));
            }

            public void Dispose() { process.Kill(); process.WaitForExit(); }
        }

        static WELVOLIN_Order Order()
        {
            // One line of 2 × 12.50 = 25.00, paid with 30.00 cash and given 5.00 change; these
            // amounts appear in the receipt assertions.
            var order = new WELVOLIN_Order { OrderID = "20240101001", OrderMoney = 25m, ReceivableMoney = 25m, ActualMoney = 30m, GiveChange = 5m, IsFinish = 1, CreateTime = "2024-01-01 10:00:00" };
            order.LstDetails = new List<WELVOLIN_Order_Detail> { new WELVOLIN_Order_Detail { GoodsCode = "6901234", GoodsName = "苹果", GoodsPrice = 12.5m, ActualPrice = 12.5m, SaleNum = 2m } };
            order.LstPays = new List<WELVOLIN_Order_PayList> { new WELVOLIN_Order_PayList { PayTypeName = "现金", ActualMoney = 30m, GiveChange = 5m } };
            return order;
        }

        static List<KeyValuePair<string, PrintItem>> Receipt(int paperWidth)
        {
            var p = SystemParas.Instance;
            // Turns on the price, quantity and subtotal columns. At 58 mm the widths are 14 + 6 +
            // 6 + 6 = 32 characters; at 80 mm they are 16 + 8 + 8 + 8 = 40. These are the line
            // widths checked below.
            p.Print_Item_Price_58 = p.Print_Item_Num_58 = p.Print_Item_Sub_58 = p.Print_Item_Price_80 = p.Print_Item_Num_80 = p.Print_Item_Sub_80 = "1";
            p.Print_Columon_GoodsNameWidth_58 = "14"; p.Print_Columon_PriceWidth_58 = p.Print_Columon_NumWidth_58 = p.Print_Columon_SubWidth_58 = "6";
            p.Print_Columon_GoodsNameWidth_80 = "16"; p.Print_Columon_PriceWidth_80 = p.Print_Columon_NumWidth_80 = p.Print_Columon_SubWidth_80 = "8";
            var lines = new List<KeyValuePair<string, PrintItem>>();
            PrintFormat.GetPrintStrPart(Order(), lines, paperWidth);
            return lines;
        }

        [Fact]
        public void Receipt_IsLaidOutFor58And80mmPaper()
        {
            foreach (var paper in new[] { 58, 80 })
            {
                var lines = Receipt(paper);
                // The expected name cell is 2 narrower than the configured width, 12 or 14, and
                // each numeric cell is 6 or 8 wide.
                int width = paper == 58 ? 32 : 40, name = paper == 58 ? 12 : 14, col = paper == 58 ? 6 : 8;
                Assert.Equal(width, lines.First(l => l.Key.StartsWith("订单号:20240101001")).Key.LengthEx());
                // the goods row: name cell (less the driver margin), then price, quantity and subtotal right aligned
                int i = lines.FindIndex(l => l.Key.StartsWith("商品1:苹果"));
                Assert.Equal(new[] { "商品1:苹果".PadRightEx(name), "12.50".PadLeftEx(col), "2.00".PadLeftEx(col), "25.00".PadLeftEx(col) }, lines.Skip(i).Take(4).Select(l => l.Key));
                // The four cells of a goods row print on one line: only the subtotal cell ends it.
                Assert.True(lines[i + 3].Value.NewLine && !lines[i].Value.NewLine);
                // The total is right-aligned within half the line width: 16 characters on 58 mm
                // paper, 20 on 80 mm.
                Assert.Equal("总计:25.00".PadLeftEx(width / 2), lines.First(l => l.Key.Contains("总计:")).Key);
            }
        }

        [Fact]
        public void NetPrinter_ReceivesTheReceiptAsEscPosAndAnswersItsStatus()
        {
            var lines = Receipt(58);
            using (var dev = new Device("tcp"))
            {
                var entity = new PrinterEntity { PrinterIP = "127.0.0.1", PrinterWithNetPort = dev.Port, PrinterCuttingType = PrinterCuttingType.HalfCutting, IsCheckState = true };
                Assert.True(PrinterFactory.CreatePrinter(entity, PrinterComType.NetPrint).DoPrint(lines));
                // After the receipt bytes, the printer is expected to receive the partial-cut
                // command GS V 66 1 for HalfCutting and then ESC v, the status query enabled by
                // IsCheckState.
                var expected = PrinterCommon.Convert2PrintBytes(lines).Concat(new byte[] { 0x1D, 0x56, 0x42, 0x01, 0x1B, 0x76 }).ToArray();
                WaitFor(() => new FileInfo(dev.Out).Length >= expected.Length);
                var got = File.ReadAllBytes(dev.Out);
                Assert.Equal(expected, got);
                // Convert2PrintBytes starts with ESC @, which initializes the printer.
                Assert.Equal(new byte[] { 0x1B, 0x40 }, got.Take(2));
                Assert.Equal(0, entity.PrinterState.ErrorCode);
            }
        }

        [Fact]
        public void SerialPrinter_PrintsAndReadsTheStatusRepliesFromThePort()
        {
            var lines = Receipt(80);
            using (var dev = new Device("serial"))
            {
                var entity = new PrinterEntity { PrinterComNo = dev.Dev, PrinterBaud = 9600, PrinterCuttingType = PrinterCuttingType.AllCutting, IsCheckState = true };
                Assert.True(PrinterFactory.CreatePrinter(entity, PrinterComType.SerialPrint).DoPrint(lines));
                Assert.Equal(0, entity.PrinterState.ErrorCode);
                // With AllCutting the cut is GS V 65 1, followed by three real-time status
                // requests, DLE EOT 2, 3 and 4. Waiting for the last request ensures all three
                // replies were exchanged.
                Assert.EndsWith("\x1DVA\x01\x10\x04\x02\x10\x04\x03\x10\x04\x04", dev.Received("\x10\x04\x04"));
            }
        }

        [Fact]
        public void SerialScales_ParseTheWeightFromTheirFrames()
        {
            string weight = Path.GetTempFileName();
            File.WriteAllText(weight, "1.234");
            foreach (var brand in new[] { ComWeightScaleBrand.DaHua_Asc30AB, ComWeightScaleBrand.Toledo_VIVA })
                using (var dev = new Device("scale", $"--brand {brand} --weight-file {weight}"))
                {
                    var scale = (ComWeightScaleBase)ComWeightScaleFactory.CreateWeightScale(brand);
                    scale.Setting.Com = dev.Dev;
                    // SleepTime 0 removes the delay between reads, so the polling loop below is
                    // quick.
                    scale.Setting.SleepTime = 0;
                    scale.OpenMyScale();
                    try
                    {
                        File.WriteAllText(weight, "1.234");
                        WeightResult r = null;
                        // Earlier frames may still hold a previous weight, so reading repeats
                        // until the expected value parses.
                        WaitFor(() => (r = scale.GetResult()).Weight == 1.234m);
                        Assert.Equal(1.234m, r.Weight);
                        // Only Toledo_VIVA is checked for stability. The weight text "2.5 U" is
                        // expected to come back as an unstable reading.
                        if (brand != ComWeightScaleBrand.Toledo_VIVA) continue;
                        Assert.True(r.IsStable);
                        File.WriteAllText(weight, "2.5 U");
                        WaitFor(() => (r = scale.GetResult()).Weight == 2.5m);
                        Assert.Equal(2.5m, r.Weight);
                        Assert.False(r.IsStable);
                    }
                    finally { scale.CloseMyScale(); }
                }
        }

        [Fact]
        public void PoleDisplay_ReceivesClearIndicatorAndAmount()
        {
            using (var dev = new Device("serial"))
            {
                new CustomerDisplay(dev.Dev, 9600).DisplayData(CustomerDispiayType.Total, "25.00");
                // The display receives a form feed to clear, ESC s 2 to light the total indicator,
                // then ESC Q A with the amount ending in CR.
                Assert.Equal("\x0C\n\x1Bs2\n\x1BQA25.00\r", dev.Received("\r"));
            }
        }

        [Fact]
        public void DBLoger_WritesTheLogRowIntoTheDatabaseAndRaisesInsertLoged()
        {
            string dir = Path.Combine(Path.GetTempPath(), "commonlog" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // InitDB creates WELVOLIN.db in the fresh folder; the row is later read straight from
            // that file.
            Assert.True(CommonHelper.InitDB(dir));
            int raised = 0;
            EventHandler h = (s, e) => raised++;
            // The handler is removed in finally so this static event does not keep counting in
            // later tests.
            LogFactory.DBLoger.InsertLoged += h;
            try { LogFactory.DBLoger.Write("打印失败", "Print", "admin"); }
            finally { LogFactory.DBLoger.InsertLoged -= h; }
            Assert.Equal(1, raised);
            using (var c = new SqliteConnection("Data Source=" + Path.Combine(dir, "WELVOLIN.db")))
            {
                c.Open();
                var cmd = c.CreateCommand();
                cmd.CommandText = "SELECT LogText || '|' || LogAction || '|' || LogUser FROM WELVOLIN_Log";
                Assert.Equal("打印失败|Print|admin", cmd.ExecuteScalar());
            }
        }

        [Fact]
        public void LabelPrinter_SendsTheLabelToTheNetworkPrinter()
        {
            using (var dev = new Device("tcp"))
            {
                var entity = new LabelPrinterEntity { PrinterIP = "127.0.0.1", PrinterWithNetPort = dev.Port, LabelSize = new System.Drawing.Size(60, 40), GAP = 2, Density = 8 };
                var label = new List<KeyValuePair<string, LabelPrintItem>> { new KeyValuePair<string, LabelPrintItem>("苹果 12.50", new LabelPrintItem { X = 10, Y = 20, FontType = InstructFontType.Normal }) };
                Assert.True(LabelPrinterFactory.CreatePrinter(entity, PrinterComType.NetPrint).DoPrint(label));
                // The label is sent as text commands: size, gap and density from the entity,
                // DIRECTION 0 because Direction was not set, the TEXT item at 10,20, PRINT 1, and
                // finally ESC v to query status.
                Assert.Equal("SIZE 60 mm,40 mm\r\nGAP 2 mm\r\nDENSITY 8\r\nDIRECTION 0\r\nLABEL_HEADER\r\nTEXT,10,20,1,1,1,\"苹果 12.50\"\r\nPRINT 1\r\n\u001Bv", dev.Received("PRINT 1"));
            }
        }

        [Fact]
        public void CashBox_SendsTheOpenCommandToTheUsbDrawer()
        {
            string dir = Path.Combine(Path.GetTempPath(), "usb" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.WriteAllBytes(Path.Combine(dir, "POS-80"), new byte[0]);
            Environment.SetEnvironmentVariable("USBCONTORL_DIR", dir);
            var p = SystemParas.Instance;
            // The drawer command is a comma-separated list of decimal bytes.
            // Print_CashBoxProcessFile is cleared and the port is set to USB.
            p.Print_CashBoxProcessFile = null; p.Print_CashBoxPort = "USB"; p.Print_USBName = "POS-80"; p.Print_CashBoxCMD = "27,112,0,60,255";
            CashBox.OpenCashBox();
            // The file holds exactly these five bytes, so nothing else reached the drawer.
            Assert.Equal(new byte[] { 27, 112, 0, 60, 255 }, File.ReadAllBytes(Path.Combine(dir, "POS-80")));
        }

        [Fact]
        public void DaHuaScale_ReceivesTheDownloadedGoodsAsFrames()
        {
            using (var dev = new Device("tcp"))
            {
                var goods = new List<DownSourceEntity> { new DownSourceEntity { Flow = 1, ItemCode = "123", DepartmentID = "21", Name1 = "苹果", Price = 12.5f, BarcodeType1 = 7 } };
                Assert.True(BarCodeWeightScaleFactory.CreateWeightScale(BarCodeWeightScaleBrand.DaHua_TM).DownSource(goods, "127.0.0.1", dev.Port));
                var frames = dev.Received("P40001").Split('\u0003');
                Assert.StartsWith("&A", frames[0]);
                Assert.StartsWith("P40001Y10000123001250a1", frames[1].TrimStart());
            }
        }

        [Fact]
        public void ToledoScale_TaskFilesAreValidXmlWithAPlainPriceAndANumericWait()
        {
            var scale = BarCodeWeightScaleFactory.CreateWeightScale(BarCodeWeightScaleBrand.Toledo_RL00);
            // CreatePLUFile, CreateCommonFile and DeleteConfig are non-public instance methods, so
            // they are called through reflection. They write and delete tldData.xml and
            // tldConfig.xml in the base directory.
            const System.Reflection.BindingFlags b = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
            var goods = new List<DownSourceEntity> { new DownSourceEntity { ItemCode = "10001", Name1 = "Fish & Chips", Price = 1234.5f } };
            scale.GetType().GetMethod("CreatePLUFile", b).Invoke(scale, new object[] { goods });
            scale.GetType().GetMethod("CreateCommonFile", b).Invoke(scale, new object[] { "18", "Update", false, "tldData.xml" });
            var data = new System.Xml.XmlDocument();
            var task = new System.Xml.XmlDocument();
            try
            {
                data.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "tldData.xml"));
                // DeleteConfig runs in finally, so the task files are removed even when loading
                // them fails.
                task.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "tldConfig.xml"));
            }
            finally { scale.GetType().GetMethod("DeleteConfig", b).Invoke(scale, null); }
            // The & in the name has to survive loading the XML, which shows it was escaped.
            Assert.Equal("Fish & Chips", data.SelectSingleNode("//MTField[@ID='19']").InnerText);
            // 1234.5f must be written as the plain text 1234.50, with two decimals.
            Assert.Equal("1234.50", data.SelectSingleNode("//MTField[@ID='88']").InnerText);
            Assert.True(int.TryParse(task.SelectSingleNode("//MTScaleWaitTimeOut").InnerText, out _));
        }
    }
}
