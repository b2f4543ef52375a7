/*
 * Maps a PrinterComType to one of four IPrinter implementations and attaches the given
 * PrinterEntity as its current printer, so callers get a configured printer object from a single
 * call.
 */
using WELVOLIN.Utils;

namespace WELVOLIN.Common.Printer
{
    /// <summary>
    /// 构造打印机打印类对象
    /// </summary>
    public class PrinterFactory
    {
        /// <summary> 
        /// 创建打印机打印类对象 
        /// </summary> 
        /// <param name="printerType">打印接口类型</param> 
        /// <returns>实例化后的PrinterPort类</returns>
        public static IPrinter CreatePrinter(PrinterEntity printerModel, PrinterComType printerType)
        {
            IPrinter CurrentPrinter = null;

            // Each case creates the matching class and assigns printerModel right away; any type
            // outside the four handled cases returns null, which callers must check before use.
            switch (printerType)
            {
                case PrinterComType.NetPrint:
                    CurrentPrinter = new PrinterWithNet();
                    //当前打印机
                    CurrentPrinter.CurrentPrinter = printerModel;
                    break;
                case PrinterComType.UsbPrint:
                    CurrentPrinter = new PrinterWithUSB();
                    CurrentPrinter.CurrentPrinter = printerModel;
                    break;
                case PrinterComType.DriverPrint:
                    CurrentPrinter = new PrinterWithDriver();
                    CurrentPrinter.CurrentPrinter = printerModel;
                    break;
                case PrinterComType.SerialPrint:
                    CurrentPrinter = new PrinterWithSerialPort();
                    CurrentPrinter.CurrentPrinter = printerModel;
                    break;
                default:
                    CurrentPrinter = null;
                    break;
            }
            return CurrentPrinter;
        }
    }
}
