/*
 * Two parallel printing contracts: IPrinter prints PrintItem entries and ILabelPrinter prints
 * LabelPrintItem entries, each keyed by a string and printed intPrintCount times (default 1) on
 * the CurrentPrinter.
 */
using System.Collections.Generic;

namespace WELVOLIN.Common.Printer
{
    public interface IPrinter
    {
        PrinterEntity CurrentPrinter { get; set; }

        bool DoPrint(List<KeyValuePair<string, PrintItem>> lstPrintData, int intPrintCount = 1);

        /// <summary>
        /// Status comes back as an int code, unlike the bool result of DoPrint.
        /// </summary>
        int CheckPrinterStatus();
    }

    public interface ILabelPrinter
    {
        /// <summary>
        /// 當前標籤打印機
        /// </summary>
        LabelPrinterEntity CurrentPrinter { get; set; }

        /// <summary>
        /// 打印標籤
        /// </summary>
        /// <returns></returns>
        bool DoPrint(List<KeyValuePair<string, LabelPrintItem>> lstPrintData, int intPrintCount = 1);

        /// <summary>
        /// 检查打印机是否可用
        /// </summary>
        /// <returns></returns>
        int CheckPrinterStatus();
    }
}
