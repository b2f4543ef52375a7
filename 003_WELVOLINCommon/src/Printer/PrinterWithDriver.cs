/*
 * Prints a list of text items through the installed printer driver with System.Drawing. DoPrint
 * stores the list in shared state, sets up a PrintDocument with the configured printer and the
 * tallest paper size that printer reports, and prints once per requested copy. The PrintPage
 * handler resumes at CurrentDataIndex and draws items left to right until one marks a new line.
 * Items containing one marker become barcode images, and items containing another are skipped.
 * When the next line would not fit, the handler saves the next index and requests another page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Printing;
using WELVOLIN.Common.Loger;

namespace WELVOLIN.Common.Printer
{
    /// <summary>
    /// 以驱动程序方式打印
    /// </summary>
    public class PrinterWithDriver : IPrinter
    {
        /// <summary>
        /// Set by DoPrint and read by Print_PrintPage, which gets the items only through this
        /// property.
        /// </summary>
        List<KeyValuePair<string, PrintItem>> printDatas { get; set; }

        /// <summary>
        /// First item for the next page. It is reset before each copy and advanced when a page
        /// fills.
        /// </summary>
        int CurrentDataIndex { get; set; }

        public PrinterEntity CurrentPrinter { get; set; }

        /// <summary>
        /// 执行打印
        /// </summary>
        /// <param name="lstPrintData">打印的数据源</param>
        /// <param name="intPrintCount">打印次数</param>
        /// <returns>执行结果</returns>
        public bool DoPrint(List<KeyValuePair<string, PrintItem>> lstPrintData, int intPrintCount = 1)
        {
            bool boolResult = false;

            if (lstPrintData != null)
            {
                // Serializes calls so one job's printDatas and CurrentDataIndex are not replaced
                // by another call during printing.
                lock (this)
                {
                    printDatas = lstPrintData;

                    try
                    {
                        PrintDocument pd = new PrintDocument();
                        pd.PrintPage += new PrintPageEventHandler(Print_PrintPage);

                        // StandardPrintController prints without the status dialog that the
                        // default controller shows.
                        pd.PrintController = new StandardPrintController();
                        pd.PrinterSettings.PrinterName = CurrentPrinter.PrinterName;

                        //设置自定义纸张大小
                        var stdsize = GetPrintMaxSize(CurrentPrinter.PrinterName);
                        pd.DefaultPageSettings.PaperSize = stdsize;

                        for (int i = 0; i < intPrintCount; i++)
                        {
                            // Without this reset, the second copy would start where the first copy
                            // ended.
                            CurrentDataIndex = 0;
                            pd.Print();
                        }

                        boolResult = true;
                    }
                    catch (Exception error)
                    {
                        LogFactory.FileLoger.WriteError("执行打印错误", error);
                        // Failure shows up only in the log, ErrorCode -1 and the false return
                        // value.
                        this.CurrentPrinter.PrinterState.ErrorCode = -1;
                    }
                }
            }
            return boolResult;
        }

        /// <summary>
        /// 驱动打印机无状态查询：打印机已安装为 0，否则 -1
        /// </summary>
        public int CheckPrinterStatus()
        {
            // IsValid is true only when the name matches an installed printer.
            return new PrinterSettings { PrinterName = CurrentPrinter.PrinterName }.IsValid ? 0 : -1;
        }

        public PaperSize GetPrintMaxSize(string printerName)
        {
            PaperSize ret = null;

            PrinterSettings settings = new PrinterSettings();
            settings.PrinterName = printerName;

            // Keeps the first size with the greatest Height. For heights 1100, 1169 and 850, the
            // 1169 size wins. Null is returned if no sizes are listed.
            int max = int.MinValue;

            foreach (PaperSize stdsize in settings.PaperSizes)
            {
                if (stdsize.Height > max)
                {
                    max = stdsize.Height;
                    ret = stdsize;
                }
            }

            return ret;
        }

        /// <summary>
        /// 打印事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="ev"></param>
        private void Print_PrintPage(object sender, PrintPageEventArgs ev)
        {
            float intOwnerHeight = 0f, intOwnerWidth = 0f;

            Brush shdBrush = Brushes.Black;

            string strData = null;
            FontStyle fstyle = FontStyle.Regular;

            float intCurrentLineHeight = 0f;

            // The shared index changes only at a page break.
            int intCurrentDataIndex = CurrentDataIndex;
            for (; intCurrentDataIndex < printDatas.Count; intCurrentDataIndex++)
            {
                var data = printDatas[intCurrentDataIndex];
                strData = data.Key;

                if (strData.Contains("XYX-FX"))
                {
                    continue;
                }

                if (strData.Contains("www.wmxly.com"))
                {
                    // A barcode moves the position down by its height and back to the left edge,
                    // whatever the item's NewLine value is.
                    var barimg = PrinterCommon.GetBarCode(strData, 105, 50);
                    if (barimg != null)
                    {
                        ev.Graphics.DrawImage(barimg, new Rectangle((int)intOwnerWidth, (int)intOwnerHeight, barimg.Width, barimg.Height), 0, 0, barimg.Width, barimg.Height, GraphicsUnit.Pixel);
                        intOwnerHeight += barimg.Height;
                        intOwnerWidth = 0f;
                    }
                    continue;
                }

                if (data.Value.DriveFontColor == PrintFontColor.RedFont)
                {
                    shdBrush = Brushes.Red;
                }
                else
                {
                    shdBrush = Brushes.Black;
                }

                if (data.Value.FontBold)
                {
                    fstyle = FontStyle.Bold;
                }
                else
                {
                    fstyle = FontStyle.Regular;
                }
                Font fnt;

                try
                {
                    // A size of zero or less becomes 9. An uninstalled family makes FontFamily
                    // throw, which leads to the fixed fallback below.
                    fnt = new Font(new FontFamily(data.Value.DriveFontFamily), data.Value.DriveFontSize <= 0 ? 9 : data.Value.DriveFontSize, fstyle);
                }
                catch
                {
                    fnt = new Font(new FontFamily("新宋体"), 9, fstyle);
                }
                ev.Graphics.DrawString(strData, fnt, shdBrush, intOwnerWidth, intOwnerHeight, new StringFormat(StringFormatFlags.LineLimit));

                // Measurement uses the text after one substring is replaced, so the measured width
                // can differ from what was drawn.
                SizeF sf = ev.Graphics.MeasureString(strData.Replace("MEASURE_FROM", "MEASURE_TO"), fnt);
                if (sf.Height > intCurrentLineHeight)
                {
                    intCurrentLineHeight = sf.Height;
                }

                //遇到换行
                if (data.Value.NewLine)
                {
                    // The line advances by its tallest item plus 2. For items 14.5 and 18 high,
                    // that adds 20.
                    intOwnerHeight += intCurrentLineHeight + 2;

                    // Assumes the next line is as tall as this one. With a printable height of
                    // 1100, a y of 1090 after the advance and a line height of 18, 1108 ≥ 1100
                    // breaks the page here.
                    if (intOwnerHeight + intCurrentLineHeight >= ev.PageSettings.PrintableArea.Height)
                    {
                        // This makes PrintDocument raise PrintPage again, starting from the saved
                        // index. When the loop ends normally, HasMorePages stays false and the job
                        // finishes.
                        ev.HasMorePages = true;
                        intOwnerHeight = 0f;
                        CurrentDataIndex = intCurrentDataIndex + 1;
                        return;
                    }

                    intOwnerWidth = 0f;
                    intCurrentLineHeight = 0f;
                }
                else
                {
                    // Without NewLine, the next item continues on the same line to the right.
                    intOwnerWidth += sf.Width;
                }
            }
        }
    }
}
