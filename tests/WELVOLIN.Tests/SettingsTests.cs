/*
 * Exercises the POS settings pages and the scale forms through reflection, each test on a fresh
 * database with an admin user. Device starts Python device processes from stubs/Devices: it
 * reserves a loopback port, launches devices.py with a port, a device path and an output file,
 * waits until the device answers, and registers the process so Dispose kills it. Tests change page
 * controls and call private handlers through Call. WaitFor then waits for parameters or database
 * rows to appear. Finally the tests check what the device recorded, read back as GB2312 text, or
 * what LoadParameters restores.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using WELVOLIN.Bll;
using WELVOLIN.Common.Sys;
using WELVOLIN.DBUpdater;
using WELVOLIN.Models;
using WELVOLIN.POS.Forms.Settings;
using Xunit;
using PosCommon = WELVOLIN.POS.Helpers.Common;

namespace WELVOLIN.Tests
{
    /// <summary>
    /// The settings jobs through 007's settings pages, each on a new SQLite file, against the
    /// device stand-ins of stubs/Devices (devices.py).
    /// </summary>
    public class SettingsTests : IDisposable
    {
        /// <summary>
        /// Per-test folder holding the database, plus each device's path and output file.
        /// </summary>
        readonly string m_dir = Path.Combine(Path.GetTempPath(), "welvolin-settings-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Every process started by Device, killed and awaited in Dispose.
        /// </summary>
        readonly List<Process> m_devices = new List<Process>();

        public SettingsTests()
        {
            Directory.CreateDirectory(m_dir);
            Assert.True(CommonHelper.InitDB(m_dir));
            PosCommon.LoadParameters();
            // Only the name is set on the logged-in user, and no login call is made.
            PosCommon.LoginUser = new WELVOLIN_UserInfo { UseName = "admin" };
        }

        public void Dispose()
        {
            m_devices.ForEach(p => { p.Kill(); p.WaitForExit(); });
        }

        /// <summary>
        /// CallerFilePath is filled at compile time with this source file's path, so going two
        /// folders up from tests/WELVOLIN.Tests gives the root that holds stubs.
        /// </summary>
        static string Root([CallerFilePath] string file = "") { return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(file), "..", "..")); }

        /// <summary>
        /// At most 100 checks 50 ms apart, about 5 seconds, pumping messages with DoEvents between
        /// them; a timeout returns quietly.
        /// </summary>
        static void WaitFor(Func<bool> done) { for (int i = 0; i < 100 && !done(); i++) { Application.DoEvents(); Thread.Sleep(50); } }

        static object Get(object o, string name) { return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o); }

        /// <summary>Runs a private method of the page; handlers get (null, EventArgs.Empty) when no arguments are given.</summary>
        static void Call(object o, string name, params object[] args)
        {
            var m = o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance);
            // With no arguments, a two-parameter method is treated as an event handler and gets
            // (null, EventArgs.Empty). In every other case the arguments pass through unchanged,
            // as in SetGoods(key, goods) or CheckGoods(goods, true).
            m.Invoke(o, args.Length == 0 && m.GetParameters().Length == 2 ? new object[] { null, EventArgs.Empty } : args);
        }

        /// <summary>Starts a devices.py stand-in; returns the file it records into and sets port (tcp) or dev (pty).</summary>
        string Device(string kind, out int port, out string dev, string args = "")
        {
            // Binding to port 0 lets the system pick a free port, which is read and then released
            // for the device process to take.
            var l = new TcpListener(IPAddress.Loopback, 0); l.Start(); port = ((IPEndPoint)l.LocalEndpoint).Port; l.Stop();
            // Numbering by the count of devices already started gives each device within one test
            // its own path and output file.
            dev = Path.Combine(m_dir, "dev" + m_devices.Count);
            string output = Path.Combine(m_dir, "out" + m_devices.Count);
            m_devices.Add(Process.Start(new ProcessStartInfo("python3", $"\"{Root()}/stubs/Devices/devices.py\" {kind} --port {port} --dev {dev} --out {output} {args}") { UseShellExecute = false }));
            // A lambda cannot capture out parameters, so their values are copied to locals first.
            int p = port; string d = dev;
            // A tcp device is ready once a connection succeeds; any other kind is ready once its
            // device path exists.
            WaitFor(() => kind == "tcp" ? Connects(p) : File.Exists(d));
            return output;
        }

        /// <summary>
        /// Any exception while connecting, such as a refused connection, counts as not ready.
        /// </summary>
        static bool Connects(int port) { try { new TcpClient("127.0.0.1", port).Close(); return true; } catch { return false; } }

        /// <summary>
        /// A file not yet written reads as empty, so the waits keep polling instead of throwing.
        /// </summary>
        static string Text(string file) { return File.Exists(file) ? File.ReadAllText(file, Encoding.GetEncoding("GB2312")) : ""; }

        static WELVOLIN_WeightScale Scale(int port)
        {
            var scale = new WELVOLIN_WeightScale { ID = Guid.NewGuid().ToString(), WeightScaleName = "1号秤", WeightScaleIP = "127.0.0.1", WeightScalePort = port, WeightScaleBrand = "DaHua_TM", DepartmentID = "1", HotKeyCount = "36" };
            Assert.True(new BaseBll<WELVOLIN_WeightScale>().Insert(scale).Result);
            return scale;
        }

        static WELVOLIN_Goods Goods()
        {
            var goods = new WELVOLIN_Goods { ID = Guid.NewGuid().ToString(), Code = "12345", Name = "苹果", Category_Id = "1", Price_unit = 12.5m };
            Assert.True(new GoodsBll().Insert(goods).Result);
            return goods;
        }

        [Fact]
        public void Operation_SwitchIsKeptAfterRestart()
        {
            var page = new UCOperation();
            var box = (WELVOLIN.Controls.Controls.UCCheckBox)Get(page, "chbUsePrinter");
            // Flipping the box from whatever state it loaded with gives a value the page must
            // write.
            box.Checked = !box.Checked;
            string expected = box.Checked ? "1" : "0";
            WaitFor(() => SystemParas.Instance.Operation_UsePrinter == expected);
            // Clearing the in-memory value before LoadParameters shows that the expected value
            // comes back from the database.
            SystemParas.Instance.Operation_UsePrinter = null;
            PosCommon.LoadParameters();
            Assert.Equal(expected, SystemParas.Instance.Operation_UsePrinter);
        }

        [Fact]
        public void CashPrinter_NetworkPrinterPrintsTheTestTicket()
        {
            string received = Device("tcp", out int port, out _);
            // a stored paper size that is no number draws the page's preview at 80 mm
            PosCommon.UpdateParameters(new Dictionary<string, string> { { nameof(SystemParas.Print_PaperSize), "" } });
            using (var preview = new UCCashPrinter())
            using (var form = new Form { Controls = { preview } })
            {
                form.Show();
                Assert.NotNull(((Panel)Get(preview, "pnlPrintPreview")).BackgroundImage);
            }
            // The four 58 mm column widths add up to 14 + 6 + 6 + 6 = 32.
            PosCommon.UpdateParameters(new Dictionary<string, string> { { nameof(SystemParas.Print_NetPort), port.ToString() }, { nameof(SystemParas.Print_PaperSize), "58" },
                { nameof(SystemParas.Print_Columon_GoodsNameWidth_58), "14" }, { nameof(SystemParas.Print_Columon_PriceWidth_58), "6" }, { nameof(SystemParas.Print_Columon_NumWidth_58), "6" }, { nameof(SystemParas.Print_Columon_SubWidth_58), "6" } });
            var page = new UCCashPrinter();
            using (var form = new Form())
            {
                form.Controls.Add(page);
                form.Show();
                ((WELVOLIN.Controls.Controls.UCRadioButton)Get(page, "rdPrinterType_Other")).Checked = true;
                ((WELVOLIN.Controls.Controls.UCTextBoxEx)Get(page, "txtPrintIP")).InputText = "127.0.0.1";
                // After the radio and the IP are set, the IP box's leave handler runs; the wait
                // confirms that NetPrint and the IP are stored before the test ticket is sent.
                Call(page, "printer_txtPrintIP_Leave");
                WaitFor(() => SystemParas.Instance.Print_PrintType == "NetPrint" && SystemParas.Instance.Print_NetIP == "127.0.0.1");
                Call(page, "btnTestPrinter_BtnClick");
                // The ticket goes over TCP to the stored port, and the wait ends once the recorded
                // text holds 打印测试.
                WaitFor(() => Text(received).Contains("打印测试"));
            }
            Assert.Equal("NetPrint", SystemParas.Instance.Print_PrintType);
            Assert.Contains("打印测试", Text(received));
        }

        [Fact]
        public void Peripheral_SerialScaleIsSetAndReadsTheWeight()
        {
            string weight = Path.Combine(m_dir, "weight");
            // This file is passed to the device with --weight-file, and the page's read must
            // report 1.234.
            File.WriteAllText(weight, "1.234");
            Device("scale", out _, out string dev, $"--brand DaHua_Asc30AB --weight-file {weight}");
            // The device path serves as the scale's serial port.
            PosCommon.UpdateParameters(new Dictionary<string, string> { { nameof(SystemParas.WeightScale_COM), dev } });
            var page = new UCPeripheral();
            ((WELVOLIN.Controls.Controls.UCComboBox)Get(page, "KEPDFMOOPIJMPJMPOMCBDHOBFLHHNIOKGLKO")).SelectedValue = "DaHua_Asc30AB";
            ((WELVOLIN.Controls.Controls.UCComboBox)Get(page, "ANCMIAGCILINCHMCFKDEPKFKAENHCCKGOBAP")).SelectedValue = "500";
            // Both selections must reach SystemParas as WeightScale_Name and WeightScale_Time
            // before the read is tried.
            WaitFor(() => SystemParas.Instance.WeightScale_Name == "DaHua_Asc30AB" && SystemParas.Instance.WeightScale_Time == "500");
            Call(page, "ucBtnExt1_BtnClick");
            Assert.Contains("1.234", ((Label)Get(page, "lblResult")).Text);
            // Reloading from the database confirms that the brand was saved.
            PosCommon.LoadParameters();
            Assert.Equal("DaHua_Asc30AB", SystemParas.Instance.WeightScale_Name);
        }

        [Fact]
        public void Peripheral_PoleDisplayIsSetAndShowsTheTestValue()
        {
            string received = Device("serial", out _, out string dev);
            // The device path serves as the display's port, at 9600 baud.
            PosCommon.UpdateParameters(new Dictionary<string, string> { { nameof(SystemParas.CustomerDisplayCom), dev }, { nameof(SystemParas.CustomerDisplayBaudRate), "9600" } });
            var page = new UCPeripheral();
            ((WELVOLIN.Controls.Controls.UCRadioButton)Get(page, "display_rdoType2")).Checked = true;
            string value = ((WELVOLIN.Controls.Controls.UCTextBoxEx)Get(page, "display_txtLine1")).Text;
            Call(page, "btnTestDisplay_BtnClick");
            WaitFor(() => Text(received).Contains("\r"));
            // The expected frame rounds the line value to a whole number and prints it with two
            // decimals, so 12.6 becomes 13.00. Convert.ToInt32 rounds halves to even, so 12.5
            // gives 12.00.
            Assert.Contains("\x1Bs2\n\x1BQA" + Convert.ToInt32(decimal.Parse(value)).ToString("0.00") + "\r", Text(received));
        }

        [Fact]
        public void NetworkScale_IsAddedEditedAndGetsTheGoods()
        {
            string received = Device("tcp", out int port, out _);
            // With a null scale the form creates a new entry.
            var edit = new FrmWeightEdit(null);
            edit.Show();
            ((WELVOLIN.Controls.Controls.UCTextBoxEx)Get(edit, "txtName")).InputText = "1号秤";
            ((WELVOLIN.Controls.Controls.UCTextBoxEx)Get(edit, "txtIP")).InputText = "127.0.0.1";
            ((WELVOLIN.Controls.Controls.UCTextBoxEx)Get(edit, "txtPort")).InputText = port.ToString();
            ((WELVOLIN.Controls.Controls.UCTextBoxEx)Get(edit, "txtSn")).InputText = "1";
            ((WELVOLIN.Controls.Controls.UCComboBox)Get(edit, "cmbBrand")).SelectedValue = "DaHua_TM";
            // DoEnter saves the entry, and Single then requires exactly one scale row.
            Call(edit, "DoEnter");
            var scale = new BaseBll<WELVOLIN_WeightScale>().Search("").Result.Single();
            edit = new FrmWeightEdit(scale);
            edit.Show();
            ((WELVOLIN.Controls.Controls.UCTextBoxEx)Get(edit, "txtName")).InputText = "2号秤";
            // Editing must update the same row rather than add one, changing the name and keeping
            // the port.
            Call(edit, "DoEnter");
            scale = new BaseBll<WELVOLIN_WeightScale>().Search("").Result.Single();
            Assert.Equal("2号秤|" + port, scale.WeightScaleName + "|" + scale.WeightScalePort);
            var goods = Goods();
            var down = new FrmDownWeightScale(scale);
            down.Show();
            // CheckGoods(goods, true) marks the goods for download.
            Call(down, "CheckGoods", goods, true);
            Call(down, "btnDown_BtnClick");
            // A download row appears once the goods are sent; the wait allows about 5 seconds.
            WaitFor(() => new WeightScaleDownloadBll().Search("").Result.Count == 1);
            Assert.Equal(goods.ID, new WeightScaleDownloadBll().Search("").Result.Single().GoodsID);
            // The goods code 12345 reaches the scale as 0012345, zero-padded to seven digits.
            Assert.Contains("0012345", Text(received));
        }

        [Fact]
        public void NetworkScale_HotKeysAreAssignedAndSent()
        {
            string received = Device("tcp", out int port, out _);
            var scale = Scale(port);
            var goods = Goods();
            var form = new FrmWeightHotkey(scale);
            form.Show();
            // The form's timer handler is run once by hand instead of waiting for its interval.
            Call(form, "timer1_Tick");
            // Key lbl3 must come out as hot key index 3 on the saved row below.
            var key = ((TableLayoutPanel)Get(form, "tlpPackage")).Controls.Find("lbl3", false).Single();
            Call(form, "SetGoods", key, goods);
            Call(form, "btnDown_BtnClick");
            WaitFor(() => new WeightScaleHotKeyBll().Search("").Result.Count == 1);
            var row = new WeightScaleHotKeyBll().Search("").Result.Single();
            Assert.Equal(3, row.HotKeyIndex);
            Assert.Equal("12345", row.GoodsCode);
            // Only the arrival of some data is checked here, not its bytes.
            Assert.NotEqual("", Text(received));
        }
    }
}
