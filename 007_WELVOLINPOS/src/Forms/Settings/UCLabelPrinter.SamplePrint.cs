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
        /// Sends a fixed sample label to the program's current label printer. With none set up
        /// (Common.CurrentLabelPrinter null), the background task fails on the first call.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {

            ILabelPrinter printer = WELVOLIN.POS.Helpers.Common.CurrentLabelPrinter;

            // The sample has a mark at Y 25, double-size text at Y 40 and a mark at Y 195, all
            // from X 10 (a label item carries a position and a font size; its key is the text).
            List<KeyValuePair<string, LabelPrintItem>> lstPrint = new List<KeyValuePair<string, LabelPrintItem>>();
            lstPrint.Add(new KeyValuePair<string, LabelPrintItem>("", new LabelPrintItem()
            {
                X = 10,
                Y = 25
            }));

            lstPrint.Add(new KeyValuePair<string, LabelPrintItem>("测试打印", new LabelPrintItem()
            {
                X = 100,
                Y = 40,
                FontType = InstructFontType.DoubleHeightWidth
            }));

            lstPrint.Add(new KeyValuePair<string, LabelPrintItem>("", new LabelPrintItem()
            {
                X = 10,
                Y = 195
            }));

            FrmTips.ShowTipsInfo(this.FindForm(), "最终开始打印....");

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
                            ILabelPrinter dpinter = WELVOLIN.POS.Helpers.Common.CurrentLabelPrinter;
                            if (dpinter != null)
                            {
                                WELVOLIN.POS.Helpers.Common.InitLabelPrinter();
                                this.UCLabelPrinter_Load(this, EventArgs.Empty);
                            }
                        }
                    });
                }
                catch (Exception ex)
                {
                    // This catch runs on the background thread, so the error is shown through ThreadInvokerControl.
                    ControlHelper.ThreadInvokerControl(this, () =>
                    {
                        FrmTips.ShowTipsError(this.FindForm(), ex.Message);
                    });
                }
            });
        }

        #endregion
    }
}
