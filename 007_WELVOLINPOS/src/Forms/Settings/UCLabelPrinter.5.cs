using WELVOLIN.Common;
using WELVOLIN.Common.Printer;
using WELVOLIN.Controls;
using WELVOLIN.Controls.Forms;
using WELVOLIN.POS.Helpers;
using WELVOLIN.POS.Properties;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace WELVOLIN.POS.Forms.Settings
{
    /// <summary>
    /// 标签打印设置
    /// </summary>
    public partial class UCLabelPrinter : UserControl
    {
        #region 打印测试

        /// <summary>
        /// Sends a fixed sample label to the current print control. The control must implement
        /// ILabelPrinter, because the cast yields null otherwise and the background task then fails
        /// on the first call.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {

            ILabelPrinter printer = this.CurrentPrintControl as ILabelPrinter;

            // The sample draws a rule at Y 25, bold text at Y 40 and a second rule at Y 195, so
            // both rules span 350 wide starting from X 10.
            List<KeyValuePair<string, LabelPrintItem>> lstPrint = new List<KeyValuePair<string, LabelPrintItem>>();
            lstPrint.Add(new KeyValuePair<string, LabelPrintItem>("", new LabelPrintItem()
            {
                Type = LabelPrintType.Line,
                PrintX = 10,
                PrintY = 25,
                Width = 350,
                LineWidth = 2
            }));

            lstPrint.Add(new KeyValuePair<string, LabelPrintItem>("", new LabelPrintItem()
            {
                Type = LabelPrintType.Text,
                PrintX = 100,
                PrintY = 40,
                PrintText = "测试打印",
                FontName = "宋体",
                FontSize = 18,
                Bold = true
            }));

            lstPrint.Add(new KeyValuePair<string, LabelPrintItem>("", new LabelPrintItem()
            {
                Type = LabelPrintType.Line,
                PrintX = 10,
                PrintY = 195,
                Width = 350,
                LineWidth = 2
            }));

            this.ShowMessage("最终开始打印....");

            // Printing runs off the UI thread so a slow printer does not freeze the panel. Any
            // error is shown back on the control's thread.
            Task.Factory.StartNew(() =>
            {
                bool result = printer.DoPrint(lstPrint, 1);
                if (!result)
                {
                    ControlHelper.ThreadInvokerControl(this, () =>
                    {
                        FrmTips.ShowTipsError(this.FindForm(), printer.CurrentPrinter.PrinterState.ToString());
                    });
                }
            });

        }

        #endregion

        #region 更新打印

        void UpdateParameters()
        {
            Dictionary<string, string> lst = new Dictionary<string, string>();

            // The update and the log write run in the background. The reload itself is marshalled
            // back to the UI thread.
            Task.Factory.StartNew(() =>
            {
                try
                {
                    bool blnReload = WELVOLIN.POS.Helpers.Common.UpdateParameters(lst);

                    WELVOLIN.Common.Loger.LogFactory.DBLoger.Write("重载完成：" + fastJSON.JSON.ToJSON(lst), "LabelPrinter", DateTime.Now.ToString());
                    ControlHelper.ThreadInvokerControl(this, () =>
                    {
                        // The printer settings and then this panel's own settings are reloaded
                        // only when the update reports that a reload is needed.
                        if (blnReload)
                        {
                            ILabelPrinter dpinter = this.CurrentPrintControl as ILabelPrinter;
                            if (dpinter != null)
                            {
                                dpinter.LoadPrintSetting();
                                this.LoadPrintSetting();
                            }
                        }
                    });
                }
                catch (Exception ex)
                {
                    // This catch runs on the background thread, not through ThreadInvokerControl.
                    FrmTips.ShowTipsError(this.FindForm(), ex.Message);
                }
            });
        }

        #endregion
    }
}
