/*
 * Prints label items through an installed Windows printer driver. DoPrint stores the item list in
 * a field, builds a PrintDocument for CurrentPrinter's name with a StandardPrintController, and
 * calls Print once per copy. Each Print raises PrintPage, whose handler reads the shared list and
 * PrintIndex, turns the page upside down, and draws each item as a barcode image or as text.
 * DoPrint locks the instance because the handler depends on fields that DoPrint sets.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using WELVOLIN.Common.Loger;
using WELVOLIN.Common.Sys;
using WELVOLIN.Utils;
using log4net;
using System.Drawing.Drawing2D;

namespace WELVOLIN.Common.Printer
{
    public class LabelPrinterWithDriver : ILabelPrinter
    {
        /// <summary>
        /// 标签打印用驱动安装，当前打印机名与驱动打印机名要一致。
        /// </summary>
        private List<KeyValuePair<string, LabelPrintItem>> LabelBanquetTickets;

        /// <summary>
        /// Index the page handler starts from; it is reset to 0 before each copy, so each copy
        /// begins at the first item.
        /// </summary>
        private int PrintIndex;

        /// <summary>
        /// Items whose text contains this marker are not drawn.
        /// </summary>
        private const string SkipKeyword = "[NOPRINT]";

        /// <summary>
        /// Matched as a substring anywhere in the text, so "XB1Y" is also drawn as a barcode.
        /// </summary>
        private const string BarCodeKeyword = "B1";

        [DllImport("gdi32.dll", EntryPoint = "GetDeviceCaps")]
        private static extern int GetDeviceCaps(IntPtr hdc, int Index);

        public LabelPrinterEntity CurrentPrinter
        {
            get;
            set;
        }

        /// <summary>
        /// Status cannot be read through the driver path, so this always throws.
        /// </summary>
        public int CheckPrinterStatus()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// 执行标签打印
        /// 标签打印用驱动安装，当前打印机名与驱动打印机名要一致。
        /// </summary>
        /// <param name="lstPrintData">打印数据（strKey:打印内容，LabelPrintItem:绘制信息）</param>
        public bool DoPrint(List<KeyValuePair<string, LabelPrintItem>> lstPrintData, int intPrintCount = 1)
        {
            // Stays false for a null list or a caught exception; it becomes true only after every
            // copy has been sent.
            bool result = false;
            if (lstPrintData == null)
            {
                return result;
            }

            // Stops a second call from replacing the item list or PrintIndex while the handler is
            // still drawing.
            lock (this)
            {
                LabelBanquetTickets = lstPrintData;
                try
                {
                    var pd = new PrintDocument();
                    pd.PrintPage += new PrintPageEventHandler(Print_PrintPage);//打印事件
                    pd.PrintController = new StandardPrintController();//不显示打印状态窗口
                    pd.PrinterSettings.PrinterName = CurrentPrinter.PrinterName;//指定打印机打印
                    // A count of zero or less prints nothing but still returns true.
                    for (int i = 0; i < intPrintCount; i++)
                    {
                        PrintIndex = 0;
                        pd.Print();
                    }
                    result = true;
                }
                catch (Exception ex)
                {
                    // The exception is logged and not rethrown, so the caller only sees false.
                    LogFactory.FileLoger.WriteError("", ex);
                }
            }

            return result;
        }

        /// <summary>
        /// 每页打印
        /// </summary>
        private void Print_PrintPage(object sender, PrintPageEventArgs ev)
        {
            // The division truncates to an integer, so 203 DPI gives 203 / 25 = 8.12, which
            // becomes 8 dots per mm.
            int dotPerMM = (int)(Ext.ToDouble(SystemParas.Instance.LabelPrint_DPI) / 25);//计算打印机的分辨率，返回的是每毫米打印多少个点。
            Point printLocation = Point.Empty;

            // Type "0" uses size 1 and any other value uses size 2; the Y of that point is the
            // label height in mm.
            if (SystemParas.Instance.LabelPrint_LabelType == "0")
            {
                printLocation = Ext.ToPoint(SystemParas.Instance.LabelPrint_Size_1);
            }
            else
            {
                printLocation = Ext.ToPoint(SystemParas.Instance.LabelPrint_Size_2);
            }

            #region 倒转
            // The origin moves to the page width and the label height, then the 180 degree turn
            // makes the content print upside down inside the label area.
            ev.Graphics.TranslateTransform(ev.Graphics.VisibleClipBounds.Width, (int)MillimetersToPixelsWidth(printLocation.Y));
            ev.Graphics.RotateTransform(-180);
            #endregion

            ev.Graphics.CompositingQuality = CompositingQuality.HighQuality;
            Brush brush = Brushes.Black;//默认笔刷为黑色实体笔刷。
            FontStyle fontStyle = FontStyle.Regular;

            for (int index = PrintIndex; index < LabelBanquetTickets.Count; index++)
            {
                KeyValuePair<string, LabelPrintItem> printItem = LabelBanquetTickets[index];
                string strData = printItem.Key;

                if (strData.Contains(SkipKeyword))
                {
                    continue;
                }

                #region 打印条码
                if (strData.Contains(BarCodeKeyword))
                {
                    // The barcode is rendered large, squeezed into a fixed 110 by 30 rectangle,
                    // and then disposed.
                    Image img = PrinterCommon.GetBarCode(strData, 1050, 500);
                    if (img != null)
                    {
                        // Example: X = 80 dots at 203 DPI gives 80 / 8 = 10 mm, and converting
                        // that gives about 39.96, which truncates to 39.
                        int barCodeX = (int)MillimetersToPixelsWidth((double)printItem.Value.X / dotPerMM);//打印位置横轴
                        int barCodeY = (int)MillimetersToPixelsWidth((double)printItem.Value.Y / dotPerMM);//打印位置纵轴
                        Rectangle destRect = new Rectangle(barCodeX, barCodeY, 110, 30);
                        ev.Graphics.DrawImage(img, destRect, 0, 0, img.Width, img.Height, GraphicsUnit.Pixel);
                        img.Dispose();
                    }
                    continue;
                }
                #endregion

                #region 打印
                // Normal items use 9 pt; any double-height or double-width type uses 18 pt.
                float fontSize = 9;
                if (printItem.Value.FontType == InstructFontType.DoubleHeight ||
                    printItem.Value.FontType == InstructFontType.DoubleWidth ||
                    printItem.Value.FontType == InstructFontType.DoubleHeightWidth)
                {
                    fontSize = 18;
                }

                var font = new System.Drawing.Font(new FontFamily("苹方-简"), fontSize, fontStyle);
                int printLocationX = (int)MillimetersToPixelsWidth((double)printItem.Value.X / dotPerMM);//打印位置横轴
                int printLocationY = (int)MillimetersToPixelsWidth((double)printItem.Value.Y / dotPerMM);//打印位置纵轴

                ev.Graphics.DrawString(strData, font, brush, printLocationX, printLocationY);
                #endregion
            }
        }

        /// <param name="length">毫米</param>
        private double MillimetersToPixelsWidth(double length)
        {
            // Millimetres are divided by 25.4 to get inches, multiplied by the DPI to get dots,
            // then halved; 10 mm at 203 DPI gives about 39.96.
            return length / 25.4 * Ext.ToDouble(SystemParas.Instance.LabelPrint_DPI) / 2;
        }
    }
}
