/*
 * Drives four device paths end to end and checks what comes out at the other side. A receipt sent
 * through the driver printer must show up as text in a new PDF. Each SDK scale brand must report
 * the weight written to the file named by SCALE_WEIGHT. The drawer must log its open command to
 * the file named by DEVICES_LOG. A port-driven scale must report the weight a python3 process
 * feeds it. The tests share no state beyond the environment and three static helpers: Temp for
 * fresh paths, WaitFor for polling, and Root to find devices.py.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using WELVOLIN.Common.Printer;
using WELVOLIN.Common.Sys;
using WELVOLIN.Common.WeightScale;
using WELVOLIN.Common.WeightScale.ComWeightScale;
using Xunit;

namespace WELVOLIN.Tests
{
    /// <summary>
    /// Device jobs that CommonTests leaves out: driver printing through CUPS (the CUPS-PDF queue
    /// "PDF" that .ci/run sets up), the scales and the drawer reached through vendor SDKs (their C
    /// stand-ins in stubs/Devices/native, lib&lt;Name&gt;.so beside the tests), and a scale that
    /// 003 read on SerialPort.DataReceived (the stand-in in devices.py on a pty pair).
    /// </summary>
    public class DevicesTests
    {
        /// <summary>
        /// Appends a 32-hex-digit Guid to the name with no separator, so each call yields a fresh
        /// path under the temp folder for a weight file, log or device link.
        /// </summary>
        static string Temp(string name) { return Path.Combine(Path.GetTempPath(), name + Guid.NewGuid().ToString("N")); }

        /// <summary>
        /// Polls up to 100 times, 100 ms apart, for about 10 seconds, and returns silently on
        /// timeout; the assertion after each call is what fails if the condition never held.
        /// </summary>
        static void WaitFor(Func<bool> done) { for (int i = 0; i < 100 && !done(); i++) Thread.Sleep(100); }

        [Fact]
        public void DriverPrinter_PrintsTheReceiptToTheCupsPdfQueue()
        {
            var dir = new DirectoryInfo(Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF"));
            // Taken one second back so that a PDF written in the same second as the print still
            // passes the LastWriteTime check below, while older PDFs left in the folder are
            // ignored.
            var start = DateTime.Now.AddSeconds(-1);
            var item = new PrintItem { DriveFontFamily = "DejaVu Sans", DriveFontSize = 9, NewLine = true };
            var lines = new List<KeyValuePair<string, PrintItem>> { new KeyValuePair<string, PrintItem>("订单号:20240101001", item), new KeyValuePair<string, PrintItem>("总计:25.00", item) };
            var printer = PrinterFactory.CreatePrinter(new PrinterEntity { PrinterName = "PDF" }, PrinterComType.DriverPrint);
            Assert.Equal(0, printer.CheckPrinterStatus());
            Assert.True(printer.DoPrint(lines));
            FileInfo pdf = null;
            // Refresh is needed because DirectoryInfo caches Exists and the folder may appear only
            // once the queue writes its first job; pdf is assigned inside the lambda so the match
            // outlives the wait.
            WaitFor(() => { dir.Refresh(); return dir.Exists && (pdf = Array.Find(dir.GetFiles("*.pdf"), f => f.LastWriteTime >= start)) != null; });
            Assert.NotNull(pdf);
            string text = "";
            // Reruns pdftotext until the total line appears, because the file can be found while
            // it is still being written; each try starts a new process and reads its whole
            // standard output.
            WaitFor(() => (text = Process.Start(new ProcessStartInfo("pdftotext", $"\"{pdf.FullName}\" -") { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true }).StandardOutput.ReadToEnd()).Contains("总计:25.00"));
            Assert.Contains("订单号:20240101001", text);
            Assert.Contains("总计:25.00", text);
        }

        [Fact]
        public void SdkScales_ReadTheWeightThroughTheirVendorLibraries()
        {
            string weight = Temp("weight");
            Environment.SetEnvironmentVariable("SCALE_WEIGHT", weight);
            // Each of the seven brands is created, set up, opened, read and closed in turn; the
            // weight file is rewritten after opening, so every brand reads the same 1.234.
            foreach (var brand in new[] { ComWeightScaleBrand.Aclas_PS1, ComWeightScaleBrand.Aclas_PBX_TS, ComWeightScaleBrand.AnShiDa_1500, ComWeightScaleBrand.AnShiDa_1300, ComWeightScaleBrand.Biz, ComWeightScaleBrand.DiGi_RM5800, ComWeightScaleBrand.Toledo })
            {
                var scale = ComWeightScaleFactory.CreateWeightScale(brand);
                scale.Setting = new ComWeightScaleSetting { Com = "COM3", BaudRate = 9600 };
                scale.InitMyScale();
                scale.OpenMyScale();
                File.WriteAllText(weight, "1.234");
                Assert.Equal(1.234m, scale.GetResult().Weight);
                scale.CloseMyScale();
            }
            // the stand-ins report the state the SDK gives; Biz, DiGi and AnShiDa 1500 read it
            File.WriteAllText(weight, "2.5 U");
            // AnShiDa 1500 is opened here without InitMyScale, and Biz and DiGi are read straight
            // from the factory without being opened, yet all three must report the weight as
            // unstable.
            var anShiDa = ComWeightScaleFactory.CreateWeightScale(ComWeightScaleBrand.AnShiDa_1500);
            anShiDa.Setting = new ComWeightScaleSetting { Com = "COM3", BaudRate = 9600 };
            anShiDa.OpenMyScale();
            Assert.False(anShiDa.GetResult().IsStable);
            Assert.False(ComWeightScaleFactory.CreateWeightScale(ComWeightScaleBrand.Biz).GetResult().IsStable);
            Assert.False(ComWeightScaleFactory.CreateWeightScale(ComWeightScaleBrand.DiGi_RM5800).GetResult().IsStable);
        }

        [Fact]
        public void CashBox_SendsTheOpenCommandThroughTheDrawerDriver()
        {
            string log = Temp("devices");
            // The log path is passed through the environment; the expected line below names the
            // call, then the command exactly as configured, then the driver name.
            Environment.SetEnvironmentVariable("DEVICES_LOG", log);
            var p = SystemParas.Instance;
            // SystemParas.Instance is one process-wide object, so these drawer settings stay set
            // for any test that runs after this one; the empty process file and the port "Drive"
            // together select the driver route.
            p.Print_CashBoxProcessFile = null; p.Print_CashBoxPort = "Drive"; p.Print_DriveName = "POS-80"; p.Print_CashBoxCMD = "27,112,0,60,255";
            CashBox.OpenCashBox();
            Assert.Equal("OpenDriverCash2 27,112,0,60,255 POS-80\n", File.ReadAllText(log));
        }

        [Fact]
        public void DataReceivedScale_ReadsTheWeightFromThePort()
        {
            string dev = Temp("dev"), weight = Temp("weight");
            File.WriteAllText(weight, "1.234");
            // The python3 process creates the device path itself, so the test waits for it to
            // exist before opening, and the finally block kills the process even when an assertion
            // fails.
            var sim = Process.Start(new ProcessStartInfo("python3", $"\"{Root()}/stubs/Devices/devices.py\" scale --brand Jianyu --dev {dev} --weight-file {weight}") { UseShellExecute = false });
            try
            {
                WaitFor(() => File.Exists(dev));
                var scale = ComWeightScaleFactory.CreateWeightScale(ComWeightScaleBrand.Jianyu);
                // Setting is changed in place rather than replaced, so this relies on the factory
                // returning a Jianyu scale whose Setting is already non-null.
                scale.Setting.Com = dev;
                scale.InitMyScale();
                scale.OpenMyScale();
                // The weight arrives asynchronously through the port's data events, so the result
                // is polled until it matches before the final assertion.
                WaitFor(() => scale.GetResult().Weight == 1.234m);
                Assert.Equal(1.234m, scale.GetResult().Weight);
                scale.CloseMyScale();
            }
            finally { sim.Kill(); sim.WaitForExit(); }
        }

        /// <summary>
        /// CallerFilePath fills in this source file's path at compile time; two folders up from it
        /// is the tree that holds stubs/Devices, which keeps the script path independent of the
        /// working directory.
        /// </summary>
        static string Root([CallerFilePath] string file = "") { return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(file), "..", "..")); }
    }
}
