/*
 * Sends one label print job over a serial port, under a static lock because the port helper and
 * the last received bytes are static and shared by every instance. Under the lock it creates the
 * helper once, reopens the port with CurrentPrinter's settings, and builds one command buffer:
 * size, gap, density and direction, then the bytes converted from the print data, then a final
 * PRINT carrying the copy count. After writing, it closes the port. When
 * CurrentPrinter.IsCheckState is set, it polls CheckPrinterStatus up to three times, sleeping for
 * a time scaled to the data length.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Threading;
using WELVOLIN.Common.Sys;
using log4net;
using WELVOLIN.Utils;
namespace WELVOLIN.Common.Printer
{
    /// <summary>
    /// 标签打印机（串口打印机）
    /// </summary>
    public partial class LabelPrinterWithSerialPort : ILabelPrinter
    {
        private static SerialPrinterHelper comm;
        /// <summary>
        /// Holds the most recent bytes passed to comm_DataReceived; each callback replaces them
        /// rather than appending.
        /// </summary>
        private static byte[] readBuffer;
        private static readonly object commLock = new object();
        /// <summary>
        /// 当前打印机
        /// </summary>
        public LabelPrinterEntity CurrentPrinter { get; set; }
        /// <summary>
        /// 串口接收的回调函数
        /// </summary>
        /// <param name="readBuffer">串口接收到的数据字节</param>
        private void comm_DataReceived(byte[] readBuffer)
        {
            LabelPrinterWithSerialPort.readBuffer = readBuffer;
        }
        /// <summary>
        /// 打印
        /// </summary>
        /// <param name="lstPrintData">lstPrintData</param>
        /// <param name="intPrintCount">打印份数</param>
        /// <returns>操作结果</returns>
        public bool DoPrint(List<KeyValuePair<string, LabelPrintItem>> lstPrintData, int intPrintCount = 1)
        {
            bool bln = false;
            lock (commLock)
            try
            {
                //初始化打印类
                if (comm == null)
                {
                    comm = new SerialPrinterHelper();
                    // The handler is attached only when the helper is first created, so it stays
                    // bound to the instance that made the first print call.
                    comm.DataReceived += comm_DataReceived;
                }
                bool blnPrint = false;
                // The port is closed first because a SerialPort's name cannot be changed while it
                // is open, and each call may target a different printer.
                if(comm.IsOpen) comm.Close();
                comm.SerialPort.BaudRate = CurrentPrinter.PrinterBaud;
                comm.SerialPort.PortName = CurrentPrinter.PrinterComNo;
                comm.SerialPort.ReadTimeout = 100;
                comm.SerialPort.WriteTimeout = 20000;
                comm.SerialPort.DtrEnable = true;
                comm.SerialPort.RtsEnable = true;
                comm.SerialPort.Handshake = Handshake.XOnXOff;

                comm.Open();
                List<byte> lstCmdBytes = new List<byte>();

                lstCmdBytes.AddRange(String.Format("SIZE {0}mm , {1}mm\n", CurrentPrinter.LabelSize.Width, CurrentPrinter.LabelSize.Height).ToBytes());
                lstCmdBytes.AddRange(String.Format("GAP {0}mm,0mm\n", CurrentPrinter.GAP).ToBytes());
                lstCmdBytes.AddRange(String.Format("DENSITY {0}\n", CurrentPrinter.Density).ToBytes());
                lstCmdBytes.AddRange(String.Format("DIRECTION {0},0\n", CurrentPrinter.Direction ? 1 : 0).ToBytes());
                var printByte = PrinterCommon.Convert2LabelPrintBytes(lstPrintData);

                lstCmdBytes.AddRange(printByte);
                // The leading newline ends the converted data before PRINT, and intPrintCount is
                // sent as PRINT's second argument.
                lstCmdBytes.AddRange(String.Format("\nPRINT 1,{0}\r\n", intPrintCount).ToBytes());
                try
                {
                    // A failed write, including one that passes the 20-second write timeout set
                    // above, is caught here, so the port is still closed below and false is
                    // returned.
                    comm.SerialPort.Write(lstCmdBytes.ToArray(), 0, lstCmdBytes.Count);
                    blnPrint = true;
                }
                catch
                {
                    blnPrint = false;
                }
                comm.Close();
                //发送成功后开始读取打印机状态

                if (blnPrint)
                {
                    bool blnState = CurrentPrinter.IsCheckState;
                    if (blnState)
                    {
                        int intDataStrLength = 0;
                        lstPrintData.ForEach(p => intDataStrLength += p.Key.Length);
                        // The sleep grows by one step per 250 key characters, each step being 500
                        // ms times two thirds; for example, 600 characters gives (2 + 1) * 500 * 2
                        // / 3 = 1000 ms, and empty data gives 333 ms.
                        int intStateThreadWaitTimeout = (intDataStrLength / 250 + 1) * 500 * 2 / 3;
                        for (int i = 0; i < 3; i++)
                        {
                            Thread.Sleep(intStateThreadWaitTimeout);
                            CurrentPrinter.PrinterState.ErrorCode = CheckPrinterStatus();
                            // A non-negative code stops the polling; if all three results are
                            // negative, the method returns false.
                            if (CurrentPrinter.PrinterState.ErrorCode >= 0)
                            {
                                break;
                            }
                        }
                        if (CurrentPrinter.PrinterState.ErrorCode < 0)
                        {
                            comm.Close();
                            return false;
                        }
                    }
                    bln = blnPrint;
                }
            }
            catch (Exception ex)
            {
                // Any other exception, such as one from opening the port or building the commands,
                // sets the printer state to -1 and leaves bln false.
                CurrentPrinter.PrinterState.ErrorCode = -1;
            }

     
            // True only when the write succeeded and the status check was either off or ended with
            // a non-negative code.
            return bln;
        }
    }
}
