/*
 * Lets the user pick the receipt printer and send a test print. On load a one-shot timer defers
 * building the printer button list, whose click handler writes the chosen name into the shared
 * printer settings and logs the change. The test button builds a printer from that same setting.
 * Printing and parameter saving run on background tasks and pass results or errors back to the UI
 * thread through ControlHelper.ThreadInvokerControl.
 */
using WELVOLIN.Common.Loger;
using WELVOLIN.Common.Printer;
using WELVOLIN.Common.Printer.Models;
using WELVOLIN.Controls;
using WELVOLIN.Controls.Forms;
using WELVOLIN.Models;
using WELVOLIN.POS.Helpers;
using WELVOLIN.POS.HZComm;
using WELVOLIN.Utils;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace WELVOLIN.POS.Forms.Settings
{
    public partial class UCCashPrinter : UserControl
    {
        public UCCashPrinter()
        {
            InitializeComponent();
        }

        private void OnLoad(object sender, EventArgs e)
        {
            this.TimerInit.Interval = 1;
            this.TimerInit.Tick += (ss, ee) =>
            {
                // Stopping first makes this tick run once, so the buttons are built a single time
                // rather than on every interval.
                this.TimerInit.Stop();
                WELVOLIN.POS.Helpers.Common.InithListView(this.flowLayoutPanel, AppHelper.ConfigHelper.PrinterSettings.receiptPrinter, 951, btnWidth: 195, btnHeight: 195, onclick: (x) =>
                {
                    // Clears any prepared test-print content before switching to the newly chosen
                    // printer.
                    this.ltTestPrint.Clear();
                    AppHelper.ConfigHelper.PrinterSettings.receiptPrinter = x.BtnText;
                    CollectorHelper.AppOperationLog(AppHelper.CurrentBll.CoreBll.GroupCode, AppHelper.CurrentBll.CoreBll.DeviceCode, CommData.LoginUser.UserCode, CommData.LoginUser.UseName, "小票打印", "设置 > 小票打印", "设置小票打印为" + AppHelper.ConfigHelper.PrinterSettings.receiptPrinter);
                });
                // After the first run the interval goes back to the designer value of 10.
                this.TimerInit.Interval = 10;
            };
            this.TimerInit.Start();
        }

        private void OnVisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                this.TimerInit.Interval = 1;
            }
        }

        private void OnTest(object sender, EventArgs e)
        {
            // The printer is created on the UI thread from the setting at click time, before the
            // background task starts.
            IPrinter printer = WELVOLIN.Common.Printer.PrinterFactory.CreatePrinter(AppHelper.ConfigHelper.PrinterSettings.receiptPrinter);
            Task.Factory.StartNew(() =>
            {
                // A false result is reported using the printer's current state text.
                if (!printer.DoPrint(this.ltTestPrint, 1))
                {
                    // This runs on a worker thread, so the tip is shown by invoking back onto the
                    // control's thread.
                    ControlHelper.ThreadInvokerControl(this, () =>
                    {
                        FrmTips.ShowTipsError(this.FindForm(), printer.CurrentPrinter.PrinterState.ToString());
                    });
                }
            });
        }

        private void SaveParameters(Dictionary<string, string> lst)
        {
            Task.Factory.StartNew(() =>
            {
                try
                {
                    bool result = WELVOLIN.POS.Helpers.Common.UpdateParameters(lst);
                    // The log entry is written whether or not the update reported success.
                    LogFactory.DBLoger.Write("Update parameters: " + Json.ToJson(lst), "Settings", WELVOLIN.POS.Helpers.Common.LoginUser.UseName, null);
                    ControlHelper.ThreadInvokerControl(this, () => OnParametersSaved(result));
                }
                catch (Exception ex)
                {
                    // Any exception from the update or the logging is shown as an error tip on the
                    // owning form.
                    ControlHelper.ThreadInvokerControl(this, () =>
                    {
                        FrmTips.ShowTipsError(this.FindForm(), ex.Message);
                    });
                }
            });
        }
    }
}
