using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WELVOLIN.Common.Names;

using Print_Para = WELVOLIN.POS.Logic.Bll.Settings.CashPrinter.Print_Para;

namespace WELVOLIN.POS.Forms.Settings
{
    public partial class UCCashPrinter : UserControl
    {
        /// <summary>
        /// Each handler follows one pattern: build a one-entry dictionary for the mode picked by
        /// rbCopy, then call SavePara only when the new value differs from the one in
        /// Print_Para.Current. Unchanged values never reach SavePara, so leaving a field or
        /// re-ticking a box to its stored state writes nothing.
        /// </summary>
        private void chbPrintBarcode_CheckedChanged(object sender, EventArgs e)
        {
            Dictionary<string, string> paras = new Dictionary<string, string>();
            // rbCopy decides which set the edit belongs to. When it is checked, the key carries
            // the "Copies_" prefix and the copy-receipt value is compared; otherwise the
            // normal-receipt property is used. The checkbox state is read at event time, so
            // switching rbCopy before editing changes which setting is saved.
            if (rbCopy.Checked)
            {
                // Flags are stored as the strings "1" and "0", not booleans, so the comparison
                // below is a string comparison against the stored text. A stored value in any
                // other form, such as "True", never equals either string, and the first event then
                // always saves.
                paras["Copies_Ticket_Print_Barcode"] = chbPrintBarcode.Checked ? "1" : "0";
                if (Print_Para.Current.Copies_Ticket_Print_Barcode != paras["Copies_Ticket_Print_Barcode"])
                {
                    SavePara(paras);
                }
            }
            else
            {
                // The normal-receipt key comes from nameof, so it tracks a rename of the property.
                // The copy-receipt key is a literal string and would silently drift from
                // Copies_Ticket_Print_Barcode if that property were renamed.
                paras[nameof(Print_Para.Ticket_Print_Barcode)] = chbPrintBarcode.Checked ? "1" : "0";
                if (Print_Para.Current.Ticket_Print_Barcode != paras[nameof(Print_Para.Ticket_Print_Barcode)])
                {
                    SavePara(paras);
                }
            }
        }

        private void chbPrintSales_CheckedChanged(object sender, EventArgs e)
        {
            Dictionary<string, string> paras = new Dictionary<string, string>();
            if (rbCopy.Checked)
            {
                paras["Copies_Ticket_Print_Sale"] = chbPrintSales.Checked ? "1" : "0";
                if (Print_Para.Current.Copies_Ticket_Print_Sale != paras["Copies_Ticket_Print_Sale"])
                {
                    SavePara(paras);
                }
            }
            else
            {
                paras[nameof(Print_Para.Ticket_Print_Sale)] = chbPrintSales.Checked ? "1" : "0";
                if (Print_Para.Current.Ticket_Print_Sale != paras[nameof(Print_Para.Ticket_Print_Sale)])
                {
                    SavePara(paras);
                }
            }
        }

        /// <summary>
        /// Text fields save on Leave rather than on every keystroke, so a header edit is written
        /// once, when focus moves away, not once per character.
        /// </summary>
        private void txtHeadSetting_Title_Leave(object sender, EventArgs e)
        {
            Dictionary<string, string> paras = new Dictionary<string, string>();
            if (rbCopy.Checked)
            {
                // Trailing whitespace is trimmed with FunName.TrimEnd before comparing. Adding
                // only trailing spaces to an unchanged line therefore counts as no change and is
                // not saved.
                paras["Copies_ConfigPaymentHead"] = FunName.TrimEnd(txtHeadSetting_Title.Value);
                if (Print_Para.Current.Copies_ConfigPaymentHead != paras["Copies_ConfigPaymentHead"])
                {
                    SavePara(paras);
                }
            }
            else
            {
                paras[nameof(Print_Para.ConfigPaymentHead)] = FunName.TrimEnd(txtHeadSetting_Title.Value);
                if (Print_Para.Current.ConfigPaymentHead != paras[nameof(Print_Para.ConfigPaymentHead)])
                {
                    SavePara(paras);
                }
            }
        }

        private void txtHeadSetting_Shop_Leave(object sender, EventArgs e)
        {
            Dictionary<string, string> paras = new Dictionary<string, string>();
            if (rbCopy.Checked)
            {
                // The key spelling "Copies_ConfigSubscriptiption" must match the Print_Para
                // property name exactly as written. Correcting the spelling here alone would make
                // the key differ from the property that the comparison reads.
                paras["Copies_ConfigSubscriptiption"] = FunName.TrimEnd(txtHeadSetting_Shop.Value);
                if (Print_Para.Current.Copies_ConfigSubscriptiption != paras["Copies_ConfigSubscriptiption"])
                {
                    SavePara(paras);
                }
            }
            else
            {
                paras[nameof(Print_Para.ConfigSubscriptiption)] = FunName.TrimEnd(txtHeadSetting_Shop.Value);
                if (Print_Para.Current.ConfigSubscriptiption != paras[nameof(Print_Para.ConfigSubscriptiption)])
                {
                    SavePara(paras);
                }
            }
        }

        /// <summary>
        /// The five footer lines End1 to End5 map one-to-one onto ConfigTail1 to ConfigTail5, and
        /// their Copies_ counterparts. Each one is compared and saved on its own, so a single Leave
        /// writes at most one tail line.
        /// </summary>
        private void txtHeadSetting_End1_Leave(object sender, EventArgs e)
        {
            Dictionary<string, string> paras = new Dictionary<string, string>();
            if (rbCopy.Checked)
            {
                paras["Copies_ConfigTail1"] = FunName.TrimEnd(txtHeadSetting_End1.Value);
                if (Print_Para.Current.Copies_ConfigTail1 != paras["Copies_ConfigTail1"])
                {
                    SavePara(paras);
                }
            }
            else
            {
                paras[nameof(Print_Para.ConfigTail1)] = FunName.TrimEnd(txtHeadSetting_End1.Value);
                if (Print_Para.Current.ConfigTail1 != paras[nameof(Print_Para.ConfigTail1)])
                {
                    SavePara(paras);
                }
            }
        }

        private void txtHeadSetting_End2_Leave(object sender, EventArgs e)
        {
            Dictionary<string, string> paras = new Dictionary<string, string>();
            if (rbCopy.Checked)
            {
                paras["Copies_ConfigTail2"] = FunName.TrimEnd(txtHeadSetting_End2.Value);
                if (Print_Para.Current.Copies_ConfigTail2 != paras["Copies_ConfigTail2"])
                {
                    SavePara(paras);
                }
            }
            else
            {
                paras[nameof(Print_Para.ConfigTail2)] = FunName.TrimEnd(txtHeadSetting_End2.Value);
                if (Print_Para.Current.ConfigTail2 != paras[nameof(Print_Para.ConfigTail2)])
                {
                    SavePara(paras);
                }
            }
        }

        private void txtHeadSetting_End3_Leave(object sender, EventArgs e)
        {
            Dictionary<string, string> paras = new Dictionary<string, string>();
            if (rbCopy.Checked)
            {
                paras["Copies_ConfigTail3"] = FunName.TrimEnd(txtHeadSetting_End3.Value);
                if (Print_Para.Current.Copies_ConfigTail3 != paras["Copies_ConfigTail3"])
                {
                    SavePara(paras);
                }
            }
            else
            {
                paras[nameof(Print_Para.ConfigTail3)] = FunName.TrimEnd(txtHeadSetting_End3.Value);
                if (Print_Para.Current.ConfigTail3 != paras[nameof(Print_Para.ConfigTail3)])
                {
                    SavePara(paras);
                }
            }
        }

        private void txtHeadSetting_End4_Leave(object sender, EventArgs e)
        {
            Dictionary<string, string> paras = new Dictionary<string, string>();
            if (rbCopy.Checked)
            {
                paras["Copies_ConfigTail4"] = FunName.TrimEnd(txtHeadSetting_End4.Value);
                if (Print_Para.Current.Copies_ConfigTail4 != paras["Copies_ConfigTail4"])
                {
                    SavePara(paras);
                }
            }
            else
            {
                paras[nameof(Print_Para.ConfigTail4)] = FunName.TrimEnd(txtHeadSetting_End4.Value);
                if (Print_Para.Current.ConfigTail4 != paras[nameof(Print_Para.ConfigTail4)])
                {
                    SavePara(paras);
                }
            }
        }

        private void txtHeadSetting_End5_Leave(object sender, EventArgs e)
        {
            Dictionary<string, string> paras = new Dictionary<string, string>();
            if (rbCopy.Checked)
            {
                paras["Copies_ConfigTail5"] = FunName.TrimEnd(txtHeadSetting_End5.Value);
                if (Print_Para.Current.Copies_ConfigTail5 != paras["Copies_ConfigTail5"])
                {
                    SavePara(paras);
                }
            }
            else
            {
                paras[nameof(Print_Para.ConfigTail5)] = FunName.TrimEnd(txtHeadSetting_End5.Value);
                if (Print_Para.Current.ConfigTail5 != paras[nameof(Print_Para.ConfigTail5)])
                {
                    SavePara(paras);
                }
            }
        }

        /// <summary>
        /// The item quantity and item price options follow the same "1"/"0" flag encoding as the
        /// barcode and sales options, keyed per receipt mode.
        /// </summary>
        private void chbPrintItem_Num_CheckedChanged(object sender, EventArgs e)
        {
            Dictionary<string, string> paras = new Dictionary<string, string>();
            if (rbCopy.Checked)
            {
                paras["Copies_Ticket_Print_Item_Num"] = chbPrintItem_Num.Checked ? "1" : "0";
                if (Print_Para.Current.Copies_Ticket_Print_Item_Num != paras["Copies_Ticket_Print_Item_Num"])
                {
                    SavePara(paras);
                }
            }
            else
            {
                paras[nameof(Print_Para.Ticket_Print_Item_Num)] = chbPrintItem_Num.Checked ? "1" : "0";
                if (Print_Para.Current.Ticket_Print_Item_Num != paras[nameof(Print_Para.Ticket_Print_Item_Num)])
                {
                    SavePara(paras);
                }
            }
        }

        private void chbPrintItem_Price_CheckedChanged(object sender, EventArgs e)
        {
            Dictionary<string, string> paras = new Dictionary<string, string>();
            if (rbCopy.Checked)
            {
                paras["Copies_Ticket_Print_Item_Price"] = chbPrintItem_Price.Checked ? "1" : "0";
                if (Print_Para.Current.Copies_Ticket_Print_Item_Price != paras["Copies_Ticket_Print_Item_Price"])
                {
                    SavePara(paras);
                }
            }
            else
            {
                paras[nameof(Print_Para.Ticket_Print_Item_Price)] = chbPrintItem_Price.Checked ? "1" : "0";
                if (Print_Para.Current.Ticket_Print_Item_Price != paras[nameof(Print_Para.Ticket_Print_Item_Price)])
                {
                    SavePara(paras);
                }
            }
        }
    }
}
