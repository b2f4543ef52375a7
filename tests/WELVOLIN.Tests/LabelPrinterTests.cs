/*
 * Drives the UCLabelPrinter settings page hosted in a plain Form. It ticks its controls through
 * reflection, saves, and sends a test label to a TcpListener on a free loopback port. It then
 * clears the saved values in memory and reloads the parameters from the new database. This proves
 * they were stored and that the label carried the expected TSPL-style commands.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using WELVOLIN.Bll;
using WELVOLIN.Common.Sys;
using WELVOLIN.Controls.Controls;
using WELVOLIN.Models;
using WELVOLIN.POS.Forms.Settings;
using Xunit;
using PosCommon = WELVOLIN.POS.Helpers.Common;

namespace WELVOLIN.Tests
{
    /// <summary>The label printer job through 007's UCLabelPrinter page, on a new SQLite file.</summary>
    public class LabelPrinterTests
    {
        /// <summary>
        /// Get reads a private instance field by name, and Call invokes a private (sender,
        /// EventArgs) handler with a null sender.
        /// </summary>
        static object Get(object o, string name) { return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o); }

        static void Call(object o, string name) { o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { null, EventArgs.Empty }); }

        [Fact]
        public void NetworkLabelPrinterIsSavedAndPrintsTheTestLabel()
        {
            string dir = Path.Combine(Path.GetTempPath(), "welvolin-label-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Assert.True(CommonHelper.InitDB(dir));
            PosCommon.LoadParameters();
            // Stored beforehand so that the saved LabelPrint_Location_Name_2 can be compared with
            // it after chkName_1_2 is ticked.
            PosCommon.UpdateParameters(new Dictionary<string, string> { { nameof(SystemParas.LabelPrint_Location_Name_2_Initial), "2,8" } });
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            // Port 0 makes the OS choose the port, and the listener stays open for the page's
            // printer to connect to.
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            // Accepts one connection and copies until the sender closes it, so the task completes
            // only after the whole label has been sent.
            Task<string> received = Task.Run(() =>
            {
                using (var client = listener.AcceptTcpClient())
                using (var mem = new MemoryStream())
                {
                    client.GetStream().CopyTo(mem);
                    return Encoding.GetEncoding("GB2312").GetString(mem.ToArray());
                }
            });

            var page = new UCLabelPrinter();
            using (var form = new Form())
            {
                form.Controls.Add(page);
                // The page is hosted in a shown form so that its controls have handles, as they
                // would on screen.
                form.Show();
                ((UCRadioButton)Get(page, "radioLabelPrinter")).Checked = true;
                ((UCCheckBox)Get(page, "chkLan")).Checked = true;
                ((UCTextBoxEx)Get(page, "txtIp")).InputText = "127.0.0.1";
                ((UCTextBoxEx)Get(page, "txtPort")).InputText = port.ToString();
                ((UCCheckBox)Get(page, "chkName_1_2")).Checked = true;
                // Saved first, then the test label is printed.
                Call(page, "btnSave_BtnClick");
                Call(page, "btnPrint_Click");
                // Pumps messages for up to about 5 seconds while the listener task is still
                // waiting.
                for (int i = 0; i < 100 && !received.IsCompleted; i++) { Application.DoEvents(); Thread.Sleep(50); }
            }
            listener.Stop();

            // Cleared in memory so that the assertions after LoadParameters can only pass if the
            // values came back from the database.
            SystemParas.Instance.LabelPrint_PrintType = SystemParas.Instance.LabelPrint_NetPort = SystemParas.Instance.LabelPrint_Location_Name_2 = null;
            PosCommon.LoadParameters();
            Assert.Equal("NetPrint", SystemParas.Instance.LabelPrint_PrintType);
            Assert.Equal(port.ToString(), SystemParas.Instance.LabelPrint_NetPort);
            Assert.Equal("2,8", SystemParas.Instance.LabelPrint_Location_Name_2);
            Assert.True(received.IsCompleted);
            Assert.Contains("\"测试打印\"", received.Result);
            Assert.Contains("SIZE 20 mm,30 mm", received.Result); // the size the page shows, saved as it was
            Assert.Contains("GAP 2 mm", received.Result);
            Assert.Contains("PRINT 1", received.Result);
        }
    }
}
