/*
 * Builds the label printer object that matches a connection type and attaches the given printer
 * settings to it.
 */
namespace WELVOLIN.Common.Printer
{
    using System.Runtime.CompilerServices;

    public class LabelPrinterFactory
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ILabelPrinter CreatePrinter(LabelPrinterEntity printerModel, PrinterComType printerType)
        {
            ILabelPrinter printer = null;
            PrinterComType socketOption = printerType;
            // The choice comes from the printerType argument alone; printerModel.PrinterComType is
            // not read, so the two can disagree.
            switch (socketOption)
            {
                case PrinterComType.NetPrint:
                    printer = new LabelPrinterWithNet();
                    break;

                case PrinterComType.UsbPrint:
                    printer = new LabelPrinterWithUSB();
                    break;

                case PrinterComType.SerialPrint:
                    printer = new LabelPrinterWithSerialPort();
                    break;

                case PrinterComType.DriverPrint:
                    printer = new LabelPrinterWithDriver();
                    break;
            }
            // Any value outside the four cases leaves printer null, and null is returned with no
            // settings attached.
            if (printer != null)
            {
                printer.CurrentPrinter = printerModel;
            }
            return printer;
        }
    }
}
