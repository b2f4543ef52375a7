/*
 * Draws a receipt preview into the settings panel and saves single printer settings whenever their
 * controls change. DrawToPreviewPanel asks PrintFormat for the preview items at a 58 or 80 paper
 * width, then lays them out top to bottom on a white bitmap the size of the panel. It uses the
 * item's own fonts in driver mode; in other modes it uses one fixed font, scaled to mimic double
 * width or height. Each change handler compares its control with the current SystemParas value
 * and, only if they differ, passes a one-entry dictionary to SavePara. The two paper-size handlers
 * first reload their page data.
 */
using WELVOLIN.Common.Printer;
using WELVOLIN.Common.Sys;
using WELVOLIN.Controls;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace WELVOLIN.POS.Forms.Settings
{
    public partial class UCCashPrinter : UserControl
    {
        #region 预览打印

        /// <summary>
        /// 生成预览图片
        /// </summary>
        private void DrawToPreviewPanel()
        {
            // The bitmap matches the panel size, so anything laid out past its right or bottom
            // edge is clipped.
            Bitmap bmp = new Bitmap(pnlPrintPreview.Width, pnlPrintPreview.Height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                // The shared lstPrintItems field is replaced on every call; each key is either the
                // text to draw or a barcode marker, and each value holds its layout attributes.
                lstPrintItems = new List<KeyValuePair<String, PrintItem>>();
                // Any converted paper size other than 58 is treated as 80, so a stored "58" gives
                // 58 and a stored "76" gives 80.
                PrintFormat.GetPrintStrPart(null, lstPrintItems, WELVOLIN.Utils.Ext.ToInt(SystemParas.Instance.Print_PaperSize) == 58 ? 58 : 80, "PREVIEW_TEXT");
                g.Clear(Color.White);
                // xx and yy are the pen position; left is the column the pen returns to after each
                // line break.
                float yy = 0;
                float xx = 0;
                int left = 0;
                Brush font_brush = Brushes.Black;
                String key = null;
                FontStyle fs = FontStyle.Regular;
                // Driver printing honours each item's font family and size, while the other branch
                // renders every item in one fixed font to approximate command-mode output.
                if (SystemParas.Instance.Print_PrintType == nameof(PrinterComType.DriverPrint))
                {
                    // yt tracks the tallest item on the current line so that a line break clears
                    // all of them.
                    float yt = 0;
                    foreach (var item in lstPrintItems)
                    {
                        key = item.Key;
                        // A barcode is drawn at the pen and moves yy down by its image height; xx
                        // is left unchanged, so text after it continues from the same column.
                        if (key.StartsWith("<Barcode"))
                        {
                            var imgPrint = PrinterCommon.GetBarCode(key, 105, 50);
                            if (imgPrint != null)
                            {
                                Rectangle destRect = new Rectangle((int)xx, (int)yy, imgPrint.Width, imgPrint.Height);
                                g.DrawImage(imgPrint, destRect, 0, 0, imgPrint.Width, imgPrint.Height, GraphicsUnit.Pixel);
                                yy += imgPrint.Height;
                                imgPrint.Dispose();
                            }
                        }
                        else
                        {
                            // The brush and style are reassigned for every item, so nothing
                            // carries over from the previous item.
                            if (item.Value.DriveFontColor == PrintFontColor.RedFont)
                            {
                                font_brush = Brushes.Red;
                            }
                            else
                            {
                                font_brush = Brushes.Black;
                            }
                            if (item.Value.FontBold)
                            {
                                fs = FontStyle.Bold;
                            }
                            else
                            {
                                fs = FontStyle.Regular;
                            }
                            Font ft;
                            // A size of zero or below falls back to 10; if the font cannot be
                            // built, for example because the family is not installed, the fixed
                            // fallback family at size 10 is used instead.
                            try
                            {
                                ft = new Font(new FontFamily(item.Value.DriveFontFamily), (item.Value.DriveFontSize <= 0 ? 10 : item.Value.DriveFontSize), fs);
                            }
                            catch
                            {
                                ft = new Font(new FontFamily("宋体"), 10, fs);
                            }
                            g.DrawString(key, ft, font_brush, xx, yy, new StringFormat(StringFormatFlags.LineLimit));
                            // The width is measured on the text after the replacement, so the
                            // advance can differ from the width of the string just drawn.
                            SizeF szWT = g.MeasureString(key.Replace("MEASURE_OLD", "MEASURE_NEW"), ft);
                            if (szWT.Height > yt)
                            {
                                yt = szWT.Height;
                            }
                            // A NewLine item closes the row: yy moves down by the tallest item
                            // plus 2, so items 14 and 18 high give yy += 20.
                            if (item.Value.NewLine)
                            {
                                yy += yt + 2;
                                xx = left;
                                yt = 0;
                            }
                            else
                            {
                                // Without a line break the next item starts right after this one
                                // on the same row.
                                xx += szWT.Width;
                            }
                        }
                    }
                }
                else
                {
                    // lineHeight is an int here, so each item's height is rounded before it is
                    // compared.
                    int lineHeight = 0;
                    foreach (var item in lstPrintItems)
                    {
                        key = item.Key;
                        if (key.StartsWith("<Barcode"))
                        {
                            var imgPrint = PrinterCommon.GetBarCode(key, 105, 50);
                            if (imgPrint != null)
                            {
                                Rectangle destRect = new Rectangle((int)xx, (int)yy, imgPrint.Width, imgPrint.Height);
                                g.DrawImage(imgPrint, destRect, 0, 0, imgPrint.Width, imgPrint.Height, GraphicsUnit.Pixel);
                                yy += imgPrint.Height;
                                imgPrint.Dispose();
                            }
                            // The continue skips the text drawing below, so barcodes never change
                            // lineHeight.
                            continue;
                        }

                        if (item.Value.DriveFontColor == PrintFontColor.RedFont)
                        {
                            font_brush = Brushes.Red;
                        }
                        else
                        {
                            font_brush = Brushes.Black;
                        }
                        if (item.Value.FontBold)
                        {
                            fs = FontStyle.Bold;
                        }
                        else
                        {
                            fs = FontStyle.Regular;
                        }
                        // Every item uses the fixed family at size 10, whatever DriveFontFamily or
                        // DriveFontSize it holds.
                        Font ft = new Font(new FontFamily("宋体"), 10, fs);
                        SizeF szWT = g.MeasureString(key.Replace("MEASURE_OLD", "MEASURE_NEW_WIDE"), ft);
                        // The measured size is scaled to match the glyph scaling below: 40 by 14
                        // measured becomes 80 by 14 for DoubleWidth and 80 by 28 for
                        // DoubleHeightWidth.
                        if (item.Value.FontType == InstructFontType.DoubleWidth)
                        {
                            szWT = new SizeF(szWT.Width * 2, szWT.Height);
                        }
                        else if (item.Value.FontType == InstructFontType.DoubleHeight)
                        {
                            szWT = new SizeF(szWT.Width, szWT.Height * 2);
                        }
                        else if (item.Value.FontType == InstructFontType.DoubleHeightWidth)
                        {
                            szWT = new SizeF(szWT.Width * 2, szWT.Height * 2);
                        }
                        if (szWT.Height > lineHeight)
                        {
                            lineHeight = Convert.ToInt32(szWT.Height);
                        }

                        // Moving the origin to the pen lets the path below be built at (0,0) and
                        // still land at the pen; the move is undone after filling.
                        if (item.Value.FontType != InstructFontType.Normal)
                        {
                            g.TranslateTransform(xx, yy);
                        }
                        g.SmoothingMode = SmoothingMode.HighQuality;
                        GraphicsPath tGP = new GraphicsPath();
                        StringFormat sf = new StringFormat(StringFormatFlags.LineLimit);
                        sf.Alignment = StringAlignment.Near;
                        sf.LineAlignment = StringAlignment.Near;
                        // The path is built for every item but only filled for the scaled types;
                        // Normal text goes through DrawString instead.
                        tGP.AddString(key, new FontFamily("宋体"), (int)fs, 10, new Point(0, 0), sf);
                        Matrix dd = new Matrix();
                        if (item.Value.FontType == InstructFontType.Normal)
                        {
                            g.DrawString(key, ft, font_brush, xx, yy, new StringFormat(StringFormatFlags.LineLimit));
                        }
                        else if (item.Value.FontType == InstructFontType.DoubleWidth)
                        {
                            // A matrix scale is applied about the origin, which at this point is
                            // the pen position, so scaled text grows right and down from the pen.
                            dd.Scale(2, 1);
                        }
                        else if (item.Value.FontType == InstructFontType.DoubleHeight)
                        {
                            dd.Scale(1, 2);
                        }
                        else if (item.Value.FontType == InstructFontType.DoubleHeightWidth)
                        {
                            dd.Scale(2, 2);
                        }
                        if (item.Value.FontType != InstructFontType.Normal)
                        {
                            tGP.Transform(dd);
                            g.FillPath(font_brush, tGP);
                            // Reversing the translation restores absolute coordinates for the next
                            // item's xx and yy.
                            g.TranslateTransform(-xx, -yy);
                        }

                        // The advance uses the scaled size, so a double-width item moves the next
                        // item twice as far to the right.
                        if (item.Value.NewLine)
                        {
                            yy += lineHeight + 2;
                            lineHeight = 0;
                            xx = left;
                        }
                        else
                        {
                            xx += szWT.Width;
                        }
                    }
                }
            }

            // Assigning the bitmap as the background shows the new preview in place of the
            // previous one.
            pnlPrintPreview.BackgroundImage = bmp;
        }

        #endregion

        #region 显示配置
        /// <summary>
        /// Each setting handler follows one pattern: save only when the control's value differs
        /// from the stored one, so reselecting the same value writes nothing.
        /// </summary>
        void printer_cboPrintName_SelectedIndexChanged(object sender, EventArgs e)
        {
            Dictionary<String, String> dictPara = new Dictionary<String, String>();
            if (SystemParas.Instance.Print_DriveName != cboPrintName.TextValue)
            {
                dictPara[nameof(SystemParas.Print_DriveName)] = cboPrintName.TextValue;
                SavePara(dictPara);
            }
        }

        void SavePara(Dictionary<String, String> lst)
        {
            // The update runs through ControlHelper.ThreadRunExt, and InitPrinter is called only
            // when UpdateParameters returns true.
            ControlHelper.ThreadRunExt(this, () => { if (WELVOLIN.POS.Helpers.Common.UpdateParameters(lst)) WELVOLIN.POS.Helpers.Common.InitPrinter(); }, null, new Control[0], false, null, 200);
        }

        void printer_rdoPageSize80_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires for both the button being checked and the one being unchecked,
            // so returning on uncheck lets only the newly selected size act.
            if (!rdoPageSize80.Checked)
            {
                return;
            }
            // The 80 mm page data is loaded before the value is saved, even when the stored size
            // already matches.
            LoadData_80();
            Dictionary<String, String> dictPara = new Dictionary<String, String>();
            if (rdoPageSize58.Checked)
            {
                dictPara[nameof(SystemParas.Print_PaperSize)] = "58";
            }
            else
            {
                dictPara[nameof(SystemParas.Print_PaperSize)] = "80";
            }
            // The save is skipped when the stored size already equals the chosen one.
            if (SystemParas.Instance.Print_PaperSize != dictPara[nameof(SystemParas.Print_PaperSize)])
            {
                SavePara(dictPara);
            }
        }

        void printer_rdoPageSize58_CheckedChanged(object sender, EventArgs e)
        {
            if (!rdoPageSize58.Checked)
            {
                return;
            }
            // Same flow as the 80 mm handler, loading the 58 mm page data before any save.
            LoadData_58();
            Dictionary<String, String> dictPara = new Dictionary<String, String>();
            if (rdoPageSize58.Checked)
            {
                dictPara[nameof(SystemParas.Print_PaperSize)] = "58";
            }
            else
            {
                dictPara[nameof(SystemParas.Print_PaperSize)] = "80";
            }
            if (SystemParas.Instance.Print_PaperSize != dictPara[nameof(SystemParas.Print_PaperSize)])
            {
                SavePara(dictPara);
            }
        }

        void printer_cboPrintCom_SelectedChanged(object sender, EventArgs e)
        {
            Dictionary<String, String> dictPara = new Dictionary<String, String>();
            if (SystemParas.Instance.Print_SerialCom != cboPrintCom.TextValue)
            {
                dictPara[nameof(SystemParas.Print_SerialCom)] = cboPrintCom.TextValue;
                SavePara(dictPara);
            }
        }

        void printer_cboUsb_SelectedIndexChanged(object sender, EventArgs e)
        {
            Dictionary<String, String> dictPara = new Dictionary<String, String>();
            if (SystemParas.Instance.Print_USBName != cboUsb.TextValue)
            {
                dictPara[nameof(SystemParas.Print_USBName)] = cboUsb.TextValue;
                SavePara(dictPara);
            }
        }

        /// <summary>
        /// The IP is saved when the box loses focus rather than on each keystroke, and the text is
        /// stored exactly as typed.
        /// </summary>
        void printer_txtPrintIP_Leave(object sender, EventArgs e)
        {
            Dictionary<String, String> dictPara = new Dictionary<String, String>();
            if (SystemParas.Instance.Print_NetIP != txtPrintIP.Text)
            {
                dictPara[nameof(SystemParas.Print_NetIP)] = txtPrintIP.Text;
                SavePara(dictPara);
            }
        }
        #endregion

    }
}
