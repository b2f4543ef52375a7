/*
 * Event handlers for the cash-printer settings control turn each control change into one key/value
 * pair and pass it to SavePara. They save only when the new value differs from what
 * CashParaHelper.GetCashPara() currently holds, so re-raised events with an unchanged value write
 * nothing. Checkboxes are stored as "1" or "0" strings and numeric inputs as their
 * Value.ToString(). For blank rows, print count and the print-content checkboxes, rdoPrintMode
 * chooses the key: the plain key when it is checked, the "_D"-suffixed key otherwise.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

using WELVOLIN.POS.Bll;
using WELVOLIN.POS.Utils;
using WELVOLIN.POS.Models;
using WELVOLIN.POS.Common;
using WELVOLIN.Controls.Controls;
using WELVOLIN.POS.Utils.Utils;

namespace WELVOLIN.POS.Forms.Settings
{
    public partial class UCCashPrinter : UserControl
    {
        #region 打印机相关代码

        #region 打印机设置修改
        private void printer_txtPrintPort_SelectedChangedEvent(object sender, EventArgs e)
        {
            // Every handler builds a fresh dictionary, so each SavePara call carries exactly one
            // parameter.
            Dictionary<string, string> paraList = new Dictionary<string, string>();

            // The printer name comes from cmbPrinter_34's text; an equal stored PrinterName means
            // nothing is saved.
            if (CashParaHelper.GetCashPara().PrinterName != cmbPrinter_34.Text)
            {
                paraList[CashParaName.PrinterName] = cmbPrinter_34.Text;
                SavePara(paraList);
            }
        }
        #endregion

        #region 复核控制
        private void chbCheckState_A_CheckedChanged(object sender, EventArgs e)
        {
            Dictionary<string, string> paraList = new Dictionary<string, string>();
            // Stored parameters are strings, so the check state is turned into "1" or "0" before
            // the string comparison below.
            string state = chbCheckState_A.Checked ? "1" : "0";

            // Comparing with the current stored value prevents a save when the checkbox is set to
            // the state it already has.
            if (CashParaHelper.GetCashPara().CheckState_A != state)
            {
                paraList[CashParaName.CheckState_A] = state;
                SavePara(paraList);
            }
        }

        /// <summary>
        /// Same pattern as the CheckState_A handler, writing the CheckState_B key instead.
        /// </summary>
        private void chbCheckState_B_CheckedChanged(object sender, EventArgs e)
        {
            Dictionary<string, string> paraList = new Dictionary<string, string>();
            string state = chbCheckState_B.Checked ? "1" : "0";

            if (CashParaHelper.GetCashPara().CheckState_B != state)
            {
                paraList[CashParaName.CheckState_B] = state;
                SavePara(paraList);
            }
        }

        /// <summary>
        /// Same pattern again, writing the CheckState_C key.
        /// </summary>
        private void chbCheckState_C_CheckedChanged(object sender, EventArgs e)
        {
            Dictionary<string, string> paraList = new Dictionary<string, string>();
            string state = chbCheckState_C.Checked ? "1" : "0";

            if (CashParaHelper.GetCashPara().CheckState_C != state)
            {
                paraList[CashParaName.CheckState_C] = state;
                SavePara(paraList);
            }
        }
        #endregion

        #region 切纸控制
        private void rdoCutting1_CheckedChanged(object sender, EventArgs e)
        {
            // Selecting a radio button raises CheckedChanged on both the button being cleared and
            // the one being set. Returning when this button is unchecked lets only the newly
            // selected button's handler save, so one selection causes one save.
            if (!rdoCutting1.Checked)
            {
                return;
            }

            Dictionary<string, string> paraList = new Dictionary<string, string>();
            // The mapping is rdoCutting1 to "1", rdoCutting2 to "0", and anything else
            // (rdoCutting3) to "2".
            if (rdoCutting1.Checked)
            {
                paraList["JC_1"] = "1";
            }
            else if (rdoCutting2.Checked)
            {
                paraList["JC_1"] = "0";
            }
            else
            {
                paraList["JC_1"] = "2";
            }

            // Example: moving from rdoCutting1 to rdoCutting3 runs rdoCutting1's handler, which
            // returns early, and rdoCutting3's handler, which builds "2". The save happens only if
            // JC_1 is not already "2".
            if (CashParaHelper.GetCashPara().JC_1 != paraList["JC_1"])
            {
                this.SavePara(paraList);
            }
        }

        /// <summary>
        /// Uses the same mapping as the rdoCutting1 handler, guarded on rdoCutting2's own check
        /// state.
        /// </summary>
        private void rdoCutting2_CheckedChanged(object sender, EventArgs e)
        {
            if (!rdoCutting2.Checked)
            {
                return;
            }

            Dictionary<string, string> paraList = new Dictionary<string, string>();
            if (rdoCutting1.Checked)
            {
                paraList["JC_1"] = "1";
            }
            else if (rdoCutting2.Checked)
            {
                paraList["JC_1"] = "0";
            }
            else
            {
                paraList["JC_1"] = "2";
            }

            if (CashParaHelper.GetCashPara().JC_1 != paraList["JC_1"])
            {
                this.SavePara(paraList);
            }
        }

        /// <summary>
        /// Uses the same mapping again, guarded on rdoCutting3; its selection falls to the final
        /// branch and yields "2".
        /// </summary>
        private void rdoCutting3_CheckedChanged(object sender, EventArgs e)
        {
            if (!rdoCutting3.Checked)
            {
                return;
            }

            Dictionary<string, string> paraList = new Dictionary<string, string>();
            if (rdoCutting1.Checked)
            {
                paraList["JC_1"] = "1";
            }
            else if (rdoCutting2.Checked)
            {
                paraList["JC_1"] = "0";
            }
            else
            {
                paraList["JC_1"] = "2";
            }

            if (CashParaHelper.GetCashPara().JC_1 != paraList["JC_1"])
            {
                this.SavePara(paraList);
            }
        }
        #endregion

        #region 打印空白行
        private void txtNullRow_NumChanged(object sender, EventArgs e)
        {
            Dictionary<string, string> paraList = new Dictionary<string, string>();

            // The two keys keep separate blank-row counts for the two print modes. Example: a
            // Value of 3 with rdoPrintMode unchecked compares and writes YF_KH_BOTTOM_D = "3",
            // leaving YF_KH_BOTTOM untouched.
            if (rdoPrintMode.Checked)
            {
                paraList["YF_KH_BOTTOM"] = this.txtNullRow.Value.ToString();
                if (CashParaHelper.GetCashPara().YF_KH_BOTTOM != paraList["YF_KH_BOTTOM"])
                {
                    this.SavePara(paraList);
                }
            }
            else
            {
                paraList["YF_KH_BOTTOM_D"] = this.txtNullRow.Value.ToString();
                if (CashParaHelper.GetCashPara().YF_KH_BOTTOM_D != paraList["YF_KH_BOTTOM_D"])
                {
                    this.SavePara(paraList);
                }
            }
        }

        private void txtPrintCount_NumChanged(object sender, EventArgs e)
        {
            Dictionary<string, string> paraList = new Dictionary<string, string>();

            // The print count follows the same mode split, writing YF_KH_PrintNUM or
            // YF_KH_PrintNUM_D.
            if (rdoPrintMode.Checked)
            {
                paraList["YF_KH_PrintNUM"] = this.txtPrintCount.Value.ToString();
                if (CashParaHelper.GetCashPara().YF_KH_PrintNUM != paraList["YF_KH_PrintNUM"])
                {
                    SavePara(paraList);
                }
            }
            else
            {
                paraList["YF_KH_PrintNUM_D"] = this.txtPrintCount.Value.ToString();
                if (CashParaHelper.GetCashPara().YF_KH_PrintNUM_D != paraList["YF_KH_PrintNUM_D"])
                {
                    SavePara(paraList);
                }
            }
        }
        #endregion

        #region 打印功能
        private void chbPrintCode_CheckedChanged(object sender, EventArgs e)
        {
            Dictionary<string, string> paraList = new Dictionary<string, string>();

            // rdoPrintMode decides whether the code-printing flag goes to DY_CODE or DY_CODE_D,
            // each stored as "1" or "0".
            if (rdoPrintMode.Checked)
            {
                paraList["DY_CODE"] = (chbPrintCode.Checked ? "1" : "0");
                if (CashParaHelper.GetCashPara().DY_CODE != paraList["DY_CODE"])
                {
                    SavePara(paraList);
                }
            }
            else
            {
                paraList["DY_CODE_D"] = (chbPrintCode.Checked ? "1" : "0");
                if (CashParaHelper.GetCashPara().DY_CODE_D != paraList["DY_CODE_D"])
                {
                    SavePara(paraList);
                }
            }
        }

        private void chbPrintPrice_CheckedChanged(object sender, EventArgs e)
        {
            Dictionary<string, string> paraList = new Dictionary<string, string>();

            // The same mode split applies to price printing, using DY_PRICE or DY_PRICE_D.
            if (rdoPrintMode.Checked)
            {
                paraList["DY_PRICE"] = (chbPrintPrice.Checked ? "1" : "0");
                if (CashParaHelper.GetCashPara().DY_PRICE != paraList["DY_PRICE"])
                {
                    this.SavePara(paraList);
                }
            }
            else
            {
                paraList["DY_PRICE_D"] = (chbPrintPrice.Checked ? "1" : "0");
                if (CashParaHelper.GetCashPara().DY_PRICE_D != paraList["DY_PRICE_D"])
                {
                    this.SavePara(paraList);
                }
            }
        }

        private void chbPrintWXOrder_CheckedChanged(object sender, EventArgs e)
        {
            Dictionary<string, string> paraList = new Dictionary<string, string>();

            // Order printing follows the same pattern with DY_WX or DY_WX_D, saving only on a real
            // change.
            if (rdoPrintMode.Checked)
            {
                paraList["DY_WX"] = (chbPrintWXOrder.Checked ? "1" : "0");
                if (CashParaHelper.GetCashPara().DY_WX != paraList["DY_WX"])
                {
                    SavePara(paraList);
                }
            }
            else
            {
                paraList["DY_WX_D"] = (chbPrintWXOrder.Checked ? "1" : "0");
                if (CashParaHelper.GetCashPara().DY_WX_D != paraList["DY_WX_D"])
                {
                    SavePara(paraList);
                }
            }
        }

        #endregion
        #endregion
    }
}
