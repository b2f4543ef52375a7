/*
 * Label printers reuse the receipt printers' status checks: each method either builds or calls the
 * receipt printer class for the same link and returns its status code unchanged.
 */
namespace WELVOLIN.Common.Printer
{
    // 标签打印机状态查询：与同一接口的小票打印机相同（DLE EOT / ESC v）

    public partial class LabelPrinterWithNet
    {
        int CheckState_9100(LabelPrinterEntity printer)
        {
            return new PrinterWithNet().CheckState_9100(printer);
        }

        int CheckState_4000(LabelPrinterEntity printer)
        {
            return PrinterWithNet.CheckState_4000(printer);
        }
    }

    public partial class LabelPrinterWithSerialPort
    {
        public int CheckPrinterStatus()
        {
            // The new helper takes this label printer's CurrentPrinter, so the check runs against
            // this printer's settings.
            return new PrinterWithSerialPort { CurrentPrinter = CurrentPrinter }.CheckPrinterStatus();
        }
    }

    public partial class LabelPrinterWithUSB
    {
        public int CheckPrinterStatus()
        {
            return new PrinterWithUSB { CurrentPrinter = CurrentPrinter }.CheckPrinterStatus();
        }
    }
}
