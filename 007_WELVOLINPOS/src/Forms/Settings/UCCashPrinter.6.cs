/*
 * Handles change events on a cash printer settings control and fills its drop-down lists. Every
 * font and width handler builds a one-entry dictionary and picks its key by paper size: a plain
 * key when rbPaper58 is checked, otherwise the key with an _80 suffix. Each handler compares the
 * new text with the matching currpara field and calls SavePara only when they differ. A timer tick
 * fills the drop-down sources once and then calls LoadData. Resizing the preview panel redraws the
 * preview through DrawToPreviewPanel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WELVOLIN.Common;
using WELVOLIN.Controls.Class;
using System.Drawing.Printing;
using WELVOLIN.Common.Parse;
using WELVOLIN.Models.Settings;
using System.Xml.Serialization;
using System.Drawing.Imaging;
using WELVOLIN.Models.Print;
using Geckofx60;
using libUsbContorl;
using System.IO.Ports;
using WELVOLIN.Models.ViewModels.WXPay;
using fastJSON;
using System.Xml.XPath;

namespace WELVOLIN.POS.Forms.Settings
{
    public partial class UCCashPrinter : UserControl
    {
        /// <summary>
        /// Writes IsLargeFont on 58 paper and IsLargeFont_80 otherwise. For example, checking the
        /// box on 58 paper gives "1"; if currpara.IsLargeFont is "0", SavePara receives
        /// {IsLargeFont: "1"}.
        /// </summary>
        private void chbPrintItem_Sub_CheckedChanged(object sender, EventArgs e)
        {
            var dict = new Dictionary<string,string>();
            if (rbPaper58.Checked)
            {
                dict["IsLargeFont"] = chbPrintItem_Sub.Checked ? "1" : "0";
                // The comparison is ordinal string equality, so setting the box to the value
                // already stored in currpara causes no save.
                if (dict["IsLargeFont"] != currpara.IsLargeFont)
                {
                    SavePara(dict);
                }
            }
            else
            {
                dict["IsLargeFont_80"] = chbPrintItem_Sub.Checked ? "1" : "0";
                if (dict["IsLargeFont_80"] != currpara.IsLargeFont_80)
                {
                    SavePara(dict);
                }
            }
        }

        /// <summary>
        /// The dictionary key (txtGoodsNameWidth) and the compared field (Format_Goodsname_Len)
        /// have different names. When either is renamed, the other must be kept in step by hand.
        /// The same holds for every width handler below.
        /// </summary>
        private void txtGoodsNameWidth_NumChanged(object sender, EventArgs e)
        {
            var dict = new Dictionary<string, string>();
            if (rbPaper58.Checked)
            {
                // Num is turned into text before the comparison. A Num of 12 gives "12", which
                // matches a stored "12" but not "012", so a differently formatted stored value
                // triggers a save.
                dict["txtGoodsNameWidth"] = this.txtGoodsNameWidth.Num.ToString();
                if (dict["txtGoodsNameWidth"] != currpara.Format_Goodsname_Len)
                {
                    SavePara(dict);
                }
            }
            else
            {
                // On any paper choice other than 58, the _80 key and the _80 field are used, so
                // the two paper sizes keep separate widths.
                dict["txtGoodsNameWidth_80"] = this.txtGoodsNameWidth.Num.ToString();
                if (dict["txtGoodsNameWidth_80"] != currpara.Format_Goodsname_Len_80)
                {
                    SavePara(dict);
                }
            }
        }

        private void txtGoodsNumWidth_NumChanged(object sender, EventArgs e)
        {
            var dict = new Dictionary<string, string>();
            if (rbPaper58.Checked)
            {
                dict["txtGoodsNumWidth"] = this.txtGoodsNumWidth.Num.ToString();
                if (dict["txtGoodsNumWidth"] != currpara.Format_Goodsnum_Len)
                {
                    SavePara(dict);
                }
            }
            else
            {
                dict["txtGoodsNumWidth_80"] = this.txtGoodsNumWidth.Num.ToString();
                if (dict["txtGoodsNumWidth_80"] != currpara.Format_Goodsnum_Len_80)
                {
                    SavePara(dict);
                }
            }
        }

        private void txtPriceWidth_NumChanged(object sender, EventArgs e)
        {
            var dict = new Dictionary<string, string>();
            if (rbPaper58.Checked)
            {
                dict["txtPriceWidth"] = this.txtPriceWidth.Num.ToString();
                if (dict["txtPriceWidth"] != currpara.Format_Price_Len)
                {
                    SavePara(dict);
                }
            }
            else
            {
                dict["txtPriceWidth_80"] = this.txtPriceWidth.Num.ToString();
                if (dict["txtPriceWidth_80"] != currpara.Format_Price_Len_80)
                {
                    SavePara(dict);
                }
            }
        }

        /// <summary>
        /// Same pattern for the sub width, mapped to Format_Sub_Len or Format_Sub_Len_80.
        /// </summary>
        private void txtSubWidth_NumChanged(object sender, EventArgs e)
        {
            var dict = new Dictionary<string, string>();

            if (rbPaper58.Checked)
            {
                dict["txtSubWidth"] = this.txtSubWidth.Num.ToString();
                if (dict["txtSubWidth"] != currpara.Format_Sub_Len)
                {
                    SavePara(dict);
                }
            }
            else
            {
                dict["txtSubWidth_80"] = this.txtSubWidth.Num.ToString();
                if (dict["txtSubWidth_80"] != currpara.Format_Sub_Len_80)
                {
                    SavePara(dict);
                }
            }
        }

        /// <summary>
        /// Maps to Format_CaiLing_Len or Format_CaiLing_Len_80 under the txtEndTipsWidth keys.
        /// </summary>
        private void txtEndTipsWidth_NumChanged(object sender, EventArgs e)
        {
            var dict = new Dictionary<string, string>();
            if (rbPaper58.Checked)
            {
                dict["txtEndTipsWidth"] = this.txtEndTipsWidth.Num.ToString();
                if (dict["txtEndTipsWidth"] != currpara.Format_CaiLing_Len)
                {
                    SavePara(dict);
                }
            }
            else
            {
                dict["txtEndTipsWidth_80"] = this.txtEndTipsWidth.Num.ToString();
                if (dict["txtEndTipsWidth_80"] != currpara.Format_CaiLing_Len_80)
                {
                    SavePara(dict);
                }
            }
        }

        /// <summary>
        /// Maps to Format_PayName_Len or Format_PayName_Len_80 under the txtEndPayTypeWidth keys.
        /// </summary>
        private void txtEndPayTypeWidth_NumChanged(object sender, EventArgs e)
        {
            var dict = new Dictionary<string, string>();
            if (rbPaper58.Checked)
            {
                dict["txtEndPayTypeWidth"] = this.txtEndPayTypeWidth.Num.ToString();
                if (dict["txtEndPayTypeWidth"] != currpara.Format_PayName_Len)
                {
                    SavePara(dict);
                }
            }
            else
            {
                dict["txtEndPayTypeWidth_80"] = this.txtEndPayTypeWidth.Num.ToString();
                if (dict["txtEndPayTypeWidth_80"] != currpara.Format_PayName_Len_80)
                {
                    SavePara(dict);
                }
            }
        }

        /// <summary>
        /// Maps to Format_Money_Len or Format_Money_Len_80 under the txtEndMoneyWidth keys.
        /// </summary>
        private void txtEndMoneyWidth_NumChanged(object sender, EventArgs e)
        {
            var dict = new Dictionary<string, string>();
            if (rbPaper58.Checked)
            {
                dict["txtEndMoneyWidth"] = this.txtEndMoneyWidth.Num.ToString();
                if (dict["txtEndMoneyWidth"] != currpara.Format_Money_Len)
                {
                    SavePara(dict);
                }
            }
            else
            {
                dict["txtEndMoneyWidth_80"] = this.txtEndMoneyWidth.Num.ToString();
                if (dict["txtEndMoneyWidth_80"] != currpara.Format_Money_Len_80)
                {
                    SavePara(dict);
                }
            }
        }

        /// <summary>
        /// Empty handler: a change of visibility does nothing here.
        /// </summary>
        private void UCCashPrinter_VisibleChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Redraws on every resize so the preview is drawn for the panel's current size.
        /// </summary>
        private void panPreview_SizeChanged(object sender, EventArgs e)
        {
            DrawToPreviewPanel();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabling the timer first makes the tick one-shot. The lists are built and LoadData
            // runs once, unless the timer is enabled again.
            timer1.Enabled = false;
            #region loadDropDownList.
            // Lists the serial port names the system reports now. Each name serves as both key and
            // display text, and no ports gives an empty list.
            var serialPortList = new List<KeyValuePair<string, string>>();
            foreach (string portName in SerialPort.GetPortNames())
            {
                serialPortList.Add(new KeyValuePair<string, string>(portName, portName));
            }
            cboComPort.Source = serialPortList;

            var temp = new List<KeyValuePair<string, string>>();
            // Unlike cboComPort, this list is always COM1 to COM10, whether or not those ports
            // exist.
            for (int i = 1; i <= 10; i++)
            {
                temp.Add(new KeyValuePair<string, string>($"COM{ i}", $"COM{ i}"));
            }
            cboPort.Source = temp;

            // Offers fixed baud rates from 600 to 9600; key and text are the same string.
            var bandRateList = new List<KeyValuePair<string, string>>();
            bandRateList.Add(new KeyValuePair<string, string>("600", "600"));
            bandRateList.Add(new KeyValuePair<string, string>("1200", "1200"));
            bandRateList.Add(new KeyValuePair<string, string>("2400", "2400"));
            bandRateList.Add(new KeyValuePair<string, string>("4800", "4800"));
            bandRateList.Add(new KeyValuePair<string, string>("9600", "9600"));
            cboBandRate.Source = bandRateList;

            var usb = new UsbOperation();
            var portList = new List<KeyValuePair<string, string>>();
            // Device paths are added only when FindUSBPrinter returns true. Otherwise the empty
            // list is still assigned, so cboUsbPort shows no entries.
            if (usb.FindUSBPrinter())
            {
                foreach (var p in usb.mCurrentDevicePath)
                {
                    portList.Add(new KeyValuePair<string, string>($"{p}", $"{p}"));
                }
            }
            cboUsbPort.Source = portList;

            // Two print templates, each using its display text as its key.
            var printTemplates = new List<KeyValuePair<string, string>>();
            printTemplates.Add(new KeyValuePair<string, string>("正常", "正常"));
            printTemplates.Add(new KeyValuePair<string, string>("省纸", "省纸"));
            cboPrintTemplate.Source = (printTemplates);
            #endregion
            // LoadData runs last, after every drop-down above has its Source assigned.
            this.LoadData();
        }
    }
}
