/*
 * Saves receipt print options one at a time as the user edits them. Each handler turns a checkbox
 * into "1" or "0", or takes a text field's value with trailing whitespace removed, and pairs it
 * with the SystemParas property name for the _80 or _58 variant. rbCopy.Checked picks the variant,
 * and the value currently held in SystemParas.Instance decides whether SavePara is called at all.
 * The handlers do not depend on each other and may run in any order. Checkbox handlers run on
 * CheckedChanged, and text handlers on Leave, when focus moves away from the field.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WELVOLIN.Common.Sys;


namespace WELVOLIN.POS.Forms.Settings
{
    public partial class UCCashPrinter : UserControl
    {
        /// <summary>
        /// Each handler follows one pattern: build a one-entry dictionary for the mode picked by
        /// rbCopy (the 80 mm set; else the 58 mm set), then call SavePara only when the new value
        /// differs from the one in SystemParas. Unchanged values never reach SavePara, so leaving a field or
        /// re-ticking a box to its stored state writes nothing.
        /// </summary>
        private void chbPrintBarcode_CheckedChanged(object sender, EventArgs e)
        {
            // Each call builds a new dictionary, so every save carries a single key and nothing
            // from an earlier edit is carried over.
            Dictionary<string, string> paras = new Dictionary<string, string>();
            // rbCopy decides which set the edit belongs to. When it is checked, the 80 mm key
            // and value are used; otherwise the 58 mm ones. The checkbox state is read at event time, so
            // switching rbCopy before editing changes which setting is saved.
            if (rbCopy.Checked)
            {
                // The key comes from nameof, so it is exactly the property's name string, e.g.
                // "Print_PrintOrderBarcode_80", and it follows the property if that is renamed.
                paras[nameof(SystemParas.Print_PrintOrderBarcode_80)] = chbPrintBarcode.Checked ? "1" : "0";
                // String != compares values, not references. A stored value other than "0" or "1",
                // such as null or "true", never equals the new one, so the first toggle of such a
                // field always saves.
                if (SystemParas.Instance.Print_PrintOrderBarcode_80 != paras[nameof(SystemParas.Print_PrintOrderBarcode_80)])
                {
                    SavePara(paras);
                }
            }
            else
            {
                // Same encoding as the _80 branch: unchecked gives "0" and checked gives "1".
                paras[nameof(SystemParas.Print_PrintOrderBarcode_58)] = chbPrintBarcode.Checked ? "1" : "0";
                if (SystemParas.Instance.Print_PrintOrderBarcode_58 != paras[nameof(SystemParas.Print_PrintOrderBarcode_58)])
                {
                    SavePara(paras);
                }
            }
        }

        /// <summary>
        /// Repeats the barcode handler's steps for the Print_PrintSales_80 and Print_PrintSales_58
        /// pair.
        /// </summary>
        private void chbPrintSales_CheckedChanged(object sender, EventArgs e)
        {
            Dictionary<string, string> paras = new Dictionary<string, string>();
            // CheckedChanged also fires when code sets Checked. If code sets it to the stored
            // value, the comparison below finds no difference and nothing is saved.
            if (rbCopy.Checked)
            {
                paras[nameof(SystemParas.Print_PrintSales_80)] = chbPrintSales.Checked ? "1" : "0";
                if (SystemParas.Instance.Print_PrintSales_80 != paras[nameof(SystemParas.Print_PrintSales_80)])
                {
                    SavePara(paras);
                }
            }
            else
            {
                paras[nameof(SystemParas.Print_PrintSales_58)] = chbPrintSales.Checked ? "1" : "0";
                if (SystemParas.Instance.Print_PrintSales_58 != paras[nameof(SystemParas.Print_PrintSales_58)])
                {
                    SavePara(paras);
                }
            }
        }

        /// <summary>
        /// Runs on Leave, so the title is compared and saved when focus moves away, not on each
        /// keystroke.
        /// </summary>
        private void txtHeadSetting_Title_Leave(object sender, EventArgs e)
        {
            Dictionary<string, string> paras = new Dictionary<string, string>();
            if (rbCopy.Checked)
            {
                // Trailing whitespace is trimmed before comparing. Adding
                // only trailing spaces to an unchanged line therefore counts as no change and is
                // not saved.
                paras[nameof(SystemParas.Print_TicketTitle_80)] = txtHeadSetting_Title.Value.TrimEnd();
                // Only trailing whitespace is removed. "  Sale" stays "  Sale", so against a
                // stored "Sale" the leading spaces count as a change and are saved.
                if (SystemParas.Instance.Print_TicketTitle_80 != paras[nameof(SystemParas.Print_TicketTitle_80)])
                {
                    SavePara(paras);
                }
            }
            else
            {
                // This branch reads the same control as the _80 branch; which stored title it
                // overwrites depends only on rbCopy at the moment focus leaves.
                paras[nameof(SystemParas.Print_TicketTitle_58)] = txtHeadSetting_Title.Value.TrimEnd();
                if (SystemParas.Instance.Print_TicketTitle_58 != paras[nameof(SystemParas.Print_TicketTitle_58)])
                {
                    SavePara(paras);
                }
            }
        }

        /// <summary>
        /// Same Leave pattern as the title handler, applied to the Print_ShopName_80 and
        /// Print_ShopName_58 pair.
        /// </summary>
        private void txtHeadSetting_Shop_Leave(object sender, EventArgs e)
        {
            Dictionary<string, string> paras = new Dictionary<string, string>();
            if (rbCopy.Checked)
            {
                // An empty value stays "" after TrimEnd and differs from any non-empty stored
                // name, so clearing the field saves an empty string.
                paras[nameof(SystemParas.Print_ShopName_80)] = txtHeadSetting_Shop.Value.TrimEnd();
                if (SystemParas.Instance.Print_ShopName_80 != paras[nameof(SystemParas.Print_ShopName_80)])
                {
                    SavePara(paras);
                }
            }
            else
            {
                paras[nameof(SystemParas.Print_ShopName_58)] = txtHeadSetting_Shop.Value.TrimEnd();
                if (SystemParas.Instance.Print_ShopName_58 != paras[nameof(SystemParas.Print_ShopName_58)])
                {
                    SavePara(paras);
                }
            }
        }

        /// <summary>
        /// The five footer lines End1 to End5 map one-to-one onto Print_EndString1 to
        /// Print_EndString5, 58 mm and 80 mm. Each one is compared and saved on its own, so a single Leave
        /// writes at most one tail line.
        /// </summary>
        private void txtHeadSetting_End1_Leave(object sender, EventArgs e)
        {
            Dictionary<string, string> paras = new Dictionary<string, string>();
            if (rbCopy.Checked)
            {
                // Whitespace-only text such as "   " trims to "", so a line of spaces is stored
                // the same way as a blank line.
                paras[nameof(SystemParas.Print_EndString1_80)] = txtHeadSetting_End1.Value.TrimEnd();
                if (SystemParas.Instance.Print_EndString1_80 != paras[nameof(SystemParas.Print_EndString1_80)])
                {
                    SavePara(paras);
                }
            }
            else
            {
                paras[nameof(SystemParas.Print_EndString1_58)] = txtHeadSetting_End1.Value.TrimEnd();
                if (SystemParas.Instance.Print_EndString1_58 != paras[nameof(SystemParas.Print_EndString1_58)])
                {
                    SavePara(paras);
                }
            }
        }

        /// <summary>
        /// Second footer line: the same compare-then-save rule as End1, using the Print_EndString2
        /// keys.
        /// </summary>
        private void txtHeadSetting_End2_Leave(object sender, EventArgs e)
        {
            Dictionary<string, string> paras = new Dictionary<string, string>();
            if (rbCopy.Checked)
            {
                paras[nameof(SystemParas.Print_EndString2_80)] = txtHeadSetting_End2.Value.TrimEnd();
                if (SystemParas.Instance.Print_EndString2_80 != paras[nameof(SystemParas.Print_EndString2_80)])
                {
                    SavePara(paras);
                }
            }
            else
            {
                // Editing End2 here writes only Print_EndString2_58; the _80 value and the other
                // footer lines stay as they are.
                paras[nameof(SystemParas.Print_EndString2_58)] = txtHeadSetting_End2.Value.TrimEnd();
                if (SystemParas.Instance.Print_EndString2_58 != paras[nameof(SystemParas.Print_EndString2_58)])
                {
                    SavePara(paras);
                }
            }
        }

        /// <summary>
        /// Third footer line, using the Print_EndString3 keys.
        /// </summary>
        private void txtHeadSetting_End3_Leave(object sender, EventArgs e)
        {
            Dictionary<string, string> paras = new Dictionary<string, string>();
            if (rbCopy.Checked)
            {
                paras[nameof(SystemParas.Print_EndString3_80)] = txtHeadSetting_End3.Value.TrimEnd();
                if (SystemParas.Instance.Print_EndString3_80 != paras[nameof(SystemParas.Print_EndString3_80)])
                {
                    SavePara(paras);
                }
            }
            else
            {
                paras[nameof(SystemParas.Print_EndString3_58)] = txtHeadSetting_End3.Value.TrimEnd();
                if (SystemParas.Instance.Print_EndString3_58 != paras[nameof(SystemParas.Print_EndString3_58)])
                {
                    SavePara(paras);
                }
            }
        }

        /// <summary>
        /// Fourth footer line, using the Print_EndString4 keys.
        /// </summary>
        private void txtHeadSetting_End4_Leave(object sender, EventArgs e)
        {
            Dictionary<string, string> paras = new Dictionary<string, string>();
            if (rbCopy.Checked)
            {
                paras[nameof(SystemParas.Print_EndString4_80)] = txtHeadSetting_End4.Value.TrimEnd();
                if (SystemParas.Instance.Print_EndString4_80 != paras[nameof(SystemParas.Print_EndString4_80)])
                {
                    SavePara(paras);
                }
            }
            else
            {
                paras[nameof(SystemParas.Print_EndString4_58)] = txtHeadSetting_End4.Value.TrimEnd();
                if (SystemParas.Instance.Print_EndString4_58 != paras[nameof(SystemParas.Print_EndString4_58)])
                {
                    SavePara(paras);
                }
            }
        }

        /// <summary>
        /// Fifth footer line, using the Print_EndString5 keys.
        /// </summary>
        private void txtHeadSetting_End5_Leave(object sender, EventArgs e)
        {
            Dictionary<string, string> paras = new Dictionary<string, string>();
            if (rbCopy.Checked)
            {
                paras[nameof(SystemParas.Print_EndString5_80)] = txtHeadSetting_End5.Value.TrimEnd();
                if (SystemParas.Instance.Print_EndString5_80 != paras[nameof(SystemParas.Print_EndString5_80)])
                {
                    SavePara(paras);
                }
            }
            else
            {
                // With rbCopy unchecked and "Thanks " typed over a stored "Thanks", the text trims
                // to "Thanks", matches, and SavePara is not called.
                paras[nameof(SystemParas.Print_EndString5_58)] = txtHeadSetting_End5.Value.TrimEnd();
                if (SystemParas.Instance.Print_EndString5_58 != paras[nameof(SystemParas.Print_EndString5_58)])
                {
                    SavePara(paras);
                }
            }
        }

        /// <summary>
        /// chbPrintItem_Num writes Print_PrintGoodsCode_80 or _58, not a key named after the
        /// control. SavePara receives the property name taken by nameof.
        /// </summary>
        private void chbPrintItem_Num_CheckedChanged(object sender, EventArgs e)
        {
            Dictionary<string, string> paras = new Dictionary<string, string>();
            if (rbCopy.Checked)
            {
                paras[nameof(SystemParas.Print_PrintGoodsCode_80)] = chbPrintItem_Num.Checked ? "1" : "0";
                // The dictionary lookup returns the string assigned just above, so this compares
                // the stored value with the checkbox's new "1" or "0".
                if (SystemParas.Instance.Print_PrintGoodsCode_80 != paras[nameof(SystemParas.Print_PrintGoodsCode_80)])
                {
                    SavePara(paras);
                }
            }
            else
            {
                paras[nameof(SystemParas.Print_PrintGoodsCode_58)] = chbPrintItem_Num.Checked ? "1" : "0";
                if (SystemParas.Instance.Print_PrintGoodsCode_58 != paras[nameof(SystemParas.Print_PrintGoodsCode_58)])
                {
                    SavePara(paras);
                }
            }
        }

        /// <summary>
        /// chbPrintItem_Price writes Print_PrintOriginalPrice_80 or _58.
        /// </summary>
        private void chbPrintItem_Price_CheckedChanged(object sender, EventArgs e)
        {
            Dictionary<string, string> paras = new Dictionary<string, string>();
            if (rbCopy.Checked)
            {
                paras[nameof(SystemParas.Print_PrintOriginalPrice_80)] = chbPrintItem_Price.Checked ? "1" : "0";
                if (SystemParas.Instance.Print_PrintOriginalPrice_80 != paras[nameof(SystemParas.Print_PrintOriginalPrice_80)])
                {
                    SavePara(paras);
                }
            }
            else
            {
                // Example: rbCopy unchecked, box unticked, stored "1". The new value is "0", which
                // differs, so Print_PrintOriginalPrice_58 is saved as "0".
                paras[nameof(SystemParas.Print_PrintOriginalPrice_58)] = chbPrintItem_Price.Checked ? "1" : "0";
                if (SystemParas.Instance.Print_PrintOriginalPrice_58 != paras[nameof(SystemParas.Print_PrintOriginalPrice_58)])
                {
                    SavePara(paras);
                }
            }
        }
    }
}
