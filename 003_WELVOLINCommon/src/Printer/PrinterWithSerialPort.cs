/*
 * Drives a receipt printer over a serial port: DoPrint sends print data followed by a paper-cut
 * command, and CheckPrinterStatus sends up to four status queries and turns each reply into an
 * error code. Both methods share one static SerialPrinterHelper, the static realStatus buffer and
 * a static lock, so every instance works through the same port object. Replies arrive through the
 * helper's DataReceived event into realStatus, while the asking thread polls that field every 20
 * ms until it is filled or a timeout passes. After a successful print, DoPrint calls
 * CheckPrinterStatus up to three times, and a final negative code makes the print count as failed.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Diagnostics;
using WELVOLIN.Common.Sys;

namespace WELVOLIN.Common.Printer
{
    public class PrinterWithSerialPort : IPrinter
    {
        /// <summary>
        /// Created lazily by whichever method runs first. Its DataReceived handler is bound to the
        /// instance that created it, but the handler only writes the static realStatus, so waits in
        /// any instance see the reply.
        /// </summary>
        static SerialPrinterHelper serialHelper;
        /// <summary>
        /// Latest reply from the printer. Each query sets it to null before writing, so a non-null
        /// value means a reply has arrived since that write.
        /// </summary>
        static byte[] realStatus;
        static readonly object serialLock = new object();
        public PrinterEntity CurrentPrinter { get; set; }

        public PrinterWithSerialPort()
        {

        }
        /// <summary>
        /// Returns 0 for a healthy printer or when checking is disabled, and a negative code
        /// otherwise. The code is also stored in CurrentPrinter.PrinterState.ErrorCode, except on
        /// the disabled path.
        /// </summary>
        public int CheckPrinterStatus()
        {
            int result = 0;
            // Global switch: when it is off, nothing is sent and ErrorCode is left untouched.
            if (!PrinterConfig.Instance.Printer_IsCheckState)
                return result;

            // The lock is static, like serialHelper and realStatus, so only one query or print
            // job uses the shared port at a time.
            lock (serialLock)
            {
                // printState starts at -1, so any path that never reaches a query, such as a port
                // that fails to open, reports failure.
                int printState, checkMaxTimes = PrinterConfig.Instance.Printer_CMDTimeout;
                // For Gprinter each wait is fixed at 5000 ms and ignores the configured timeout.
                if (CurrentPrinter.PrinterBrand == PrinterBrand.Gprinter)
                    checkMaxTimes = 5000;
                printState = -1;
                // isOpenHere records whether this call opened the port, so finally closes it only
                // in that case. A port that DoPrint or someone else left open stays open.
                bool isReadTimeOut = false, isOpenHere = false;
                if (serialHelper == null)
                {
                    serialHelper = new SerialPrinterHelper();
                    serialHelper.DataReceived += new SerialPrinterHelper.EventHandle(comm_DataReceived);
                }
                try
                {
                    // Settings are applied only to a closed port. An already open port keeps the
                    // settings it was opened with.
                    if (!serialHelper.IsOpen)
                    {
                        serialHelper.SerialPort.BaudRate = CurrentPrinter.PrinterBaud;
                        serialHelper.SerialPort.PortName = CurrentPrinter.PrinterComNo;
                        serialHelper.SerialPort.ReadTimeout = 100;//最大读取时间
                        serialHelper.SerialPort.WriteTimeout = 2000;//总超时时间
                        serialHelper.SerialPort.DtrEnable = true;
                        serialHelper.SerialPort.RtsEnable = true;
                        serialHelper.SerialPort.Handshake = Handshake.XOnXOff;
                        serialHelper.Open();
                        isOpenHere = true;
                    }

                    // One stopwatch is reused: each query restarts it for its own wait of up to
                    // checkMaxTimes ms.
                    Stopwatch checkWatch = new Stopwatch();
                    //直接读取打印机状态
                    if ((serialHelper != null) && serialHelper.IsOpen)
                    {
                        //#1  状态查询
                        if (PrinterConfig.Instance.Printer_IsCheckRunState || PrinterConfig.Instance.Printer_IsCheckOffline || PrinterConfig.Instance.Printer_IsCheckErrorState || PrinterConfig.Instance.Printer_IsCheckPaperOver)
                        {
                            {
                                if (PrinterConfig.Instance.Printer_IsCheckRunState)
                                {
                                    realStatus = null;
                                    serialHelper.WritePort(PrinterConstant.Instance.CmdCheckPrinterState1, 0, PrinterConstant.Instance.CmdCheckPrinterState1.Length);
                                    checkWatch.Restart();
                                    // Polls every 20 ms. With checkMaxTimes 5000, a silent printer
                                    // costs about 5 seconds before the empty-reply branch below
                                    // returns -1.
                                    while (realStatus == null && checkWatch.ElapsedMilliseconds < checkMaxTimes)
                                        System.Threading.Thread.Sleep(20);
                                    checkWatch.Stop();

                                    // The return inside try still runs finally, which sends the
                                    // reset bytes for -1 and closes the port if it was opened
                                    // here.
                                    if (realStatus == null || realStatus.Length <= 0)
                                    {
                                        printState = -1;
                                        CurrentPrinter.PrinterState.ErrorCode = printState;
                                        result = printState;
                                        return result;
                                    }
                                    printState = PrinterCommon.GetPrintStateCode(CurrentPrinter.PrinterBrand, realStatus, 1, false);
                                    // Unlike queries 2 to 4, a negative decode here does not
                                    // return at once. Later queries may overwrite printState, and
                                    // the flag is checked again after all queries.
                                    if (printState < 0)
                                        isReadTimeOut = true;
                                }

                                // Queries 2 and 3 are skipped for Zonerich printers. Queries 1 and
                                // 4 still run for them.
                                if (PrinterConfig.Instance.Printer_IsCheckOffline && CurrentPrinter.PrinterBrand != PrinterBrand.Zonerich)
                                {
                                    //#2读取打印机状态
                                    realStatus = null;
                                    serialHelper.WritePort(PrinterConstant.Instance.CmdCheckPrinterState2, 0, PrinterConstant.Instance.CmdCheckPrinterState2.Length);
                                    checkWatch.Restart();
                                    while (realStatus == null && checkWatch.ElapsedMilliseconds < checkMaxTimes)
                                        System.Threading.Thread.Sleep(20);
                                    checkWatch.Stop();

                                    if (realStatus == null || realStatus.Length <= 0)
                                    {
                                        printState = -1;
                                        CurrentPrinter.PrinterState.ErrorCode = printState;
                                        result = printState;
                                        return result;
                                    }
                                    // The third argument tells GetPrintStateCode which query the
                                    // reply answers: 1 to 4, in the order they were sent.
                                    printState = PrinterCommon.GetPrintStateCode(CurrentPrinter.PrinterBrand, realStatus, 2, false);
                                    if (printState < 0)
                                    {
                                        CurrentPrinter.PrinterState.ErrorCode = printState;
                                        result = printState;
                                        return result;
                                    }
                                }

                                if (PrinterConfig.Instance.Printer_IsCheckErrorState && CurrentPrinter.PrinterBrand != PrinterBrand.Zonerich)
                                {
                                    //#3读取打印机状态
                                    realStatus = null;
                                    serialHelper.WritePort(PrinterConstant.Instance.CmdCheckPrinterState3, 0, PrinterConstant.Instance.CmdCheckPrinterState3.Length);
                                    checkWatch.Restart();
                                    while (realStatus == null && checkWatch.ElapsedMilliseconds < checkMaxTimes)
                                        System.Threading.Thread.Sleep(20);
                                    checkWatch.Stop();

                                    if (realStatus == null || realStatus.Length <= 0)
                                    {
                                        printState = -1;
                                        CurrentPrinter.PrinterState.ErrorCode = printState;
                                        result = printState;
                                        return result;
                                    }
                                    printState = PrinterCommon.GetPrintStateCode(CurrentPrinter.PrinterBrand, realStatus, 3, false);
                                    if (printState < 0)
                                    {
                                        CurrentPrinter.PrinterState.ErrorCode = printState;
                                        result = printState;
                                        return result;
                                    }
                                }
                                if (PrinterConfig.Instance.Printer_IsCheckPaperOver)
                                {
                                    //#4 读取纸将尽
                                    realStatus = null;
                                    serialHelper.WritePort(PrinterConstant.Instance.CmdCheckPrinterState4, 0, PrinterConstant.Instance.CmdCheckPrinterState4.Length);
                                    checkWatch.Restart();
                                    while (realStatus == null && checkWatch.ElapsedMilliseconds < checkMaxTimes)
                                        System.Threading.Thread.Sleep(20);
                                    checkWatch.Stop();

                                    if (realStatus == null || realStatus.Length <= 0)
                                    {
                                        printState = -1;
                                        CurrentPrinter.PrinterState.ErrorCode = printState;
                                        result = printState;
                                        return result;
                                    }
                                    printState = PrinterCommon.GetPrintStateCode(CurrentPrinter.PrinterBrand, realStatus, 4, false);
                                    if (printState < 0)
                                    {
                                        CurrentPrinter.PrinterState.ErrorCode = printState;
                                        result = printState;
                                        return result;
                                    }
                                }
                            }
                        }
                        else
                            printState = 0;

                    }
                    // Example: query 1 decodes to -2 and sets the flag, then query 2 decodes to 0.
                    // The result is still forced to -1. If no later query runs, the -2 from query
                    // 1 is returned unchanged.
                    if (isReadTimeOut && printState == 0)
                        printState = -1;
                }
                catch
                {
                    // Any exception, including a failed Open, becomes -1.
                    printState = -1;
                }
                finally
                {
                    if (printState == -1)
                    {
                        try
                        {
                            // Sent only on the -1 result, whether from a timeout, an exception or
                            // an unopened port. Errors from this write are swallowed so they
                            // cannot replace the result.
                            byte[] printData = PrinterConstant.Instance.GetArray(PrinterConstant.MoveType.ToStart, 27, 64);
                            serialHelper.SerialPort.Write(printData, 0, printData.Length);

                        }
                        catch
                        {

                        }
                    }
                    if (isOpenHere)
                        serialHelper.Close();
                }
                // Reached only when no query returned early inside try.
                CurrentPrinter.PrinterState.ErrorCode = printState;
                result = printState;
                return result;
            }
        }

        /// <summary>
        /// Raised by SerialPrinterHelper with the bytes it read. The reply is not checked here; the
        /// waiting loop and GetPrintStateCode handle it.
        /// </summary>
        private void comm_DataReceived(byte[] readBuffer)
        {
            realStatus = readBuffer;
        }

        public bool DoPrint(List<KeyValuePair<string, PrintItem>> lstPrintData, int intPrintCount = 1)
        {
            bool result = false;

            // The lock covers the whole try/catch. The CheckPrinterStatus calls below take the
            // same lock on the same thread, and C# Monitor locks are reentrant, so this does not
            // deadlock.
            lock (serialLock)
            try
            {
                if (serialHelper == null)
                {
                    serialHelper = new SerialPrinterHelper();
                    serialHelper.DataReceived += new SerialPrinterHelper.EventHandle(comm_DataReceived);
                }
                bool isFlag = false;
                // The port is always reopened with the current printer's settings, even if a
                // status check or another printer left it open.
                if (serialHelper.IsOpen)
                {
                    serialHelper.Close();
                }
                serialHelper.SerialPort.BaudRate = CurrentPrinter.PrinterBaud;
                serialHelper.SerialPort.PortName = CurrentPrinter.PrinterComNo;
                serialHelper.SerialPort.ReadTimeout = 100;//最大读取时间
                // Allows 20 s per write, against 2 s in CheckPrinterStatus, since a whole receipt
                // goes out in one Write call.
                serialHelper.SerialPort.WriteTimeout = 20000;

                serialHelper.SerialPort.DtrEnable = true;
                serialHelper.SerialPort.RtsEnable = true;
                serialHelper.SerialPort.Handshake = Handshake.XOnXOff;
                serialHelper.Open();

                // When intPrintCount is 0 or less, nothing is sent, isFlag stays false and the
                // method returns false. The first failed write stops any remaining copies.
                for (int i = 0; i < intPrintCount; i++)
                {
                    // Rebuilt for each copy from the same list, and each copy gets its own cut
                    // command from WriteToPrinter.
                    byte[] printData = PrinterCommon.Convert2PrintBytes(lstPrintData);
                    isFlag = WriteToPrinter(serialHelper.SerialPort, printData, CurrentPrinter.PrinterCuttingType);
                    if (!isFlag)
                        break;

                }
                // Closed before the status check, so CheckPrinterStatus opens it again itself and
                // closes it afterwards.
                serialHelper.Close();

                if (isFlag)
                {
                    // Both this per-printer flag and PrinterConfig.Printer_IsCheckState must be
                    // set. Otherwise CheckPrinterStatus returns 0 and the first pass breaks out.
                    if (CurrentPrinter.IsCheckState)
                    {
                        int intDelayTime;

                        ////计算文本的打印时间
                        int intDataStrLength = 0;
                        lstPrintData.ForEach(p => intDataStrLength += p.Key.Length);
                        // Integer arithmetic based on the total key length. For 1200 characters:
                        // 1200/500 = 2, +1 = 3, ×250 = 750, ×2 = 1500, /3 = 500 ms. With 0
                        // characters the wait is 500/3 = 166 ms.
                        intDelayTime = ((intDataStrLength / 500) + 1) * 250 * 2 / 3;

                        // Up to three sleep-then-check rounds. The first non-negative code stops
                        // the loop early.
                        for (int i = 0; i < 3; i++)
                        {
                            System.Threading.Thread.Sleep(intDelayTime);
                            CurrentPrinter.PrinterState.ErrorCode = CheckPrinterStatus();

                            if (CurrentPrinter.PrinterState.ErrorCode >= 0)
                                break;
                        }
                        // A printer that still reports an error after the retries turns a
                        // completed write into a false result.
                        if (CurrentPrinter.PrinterState.ErrorCode < 0)
                        {
                            serialHelper.Close();
                            return false;
                        }
                    }
                    result = isFlag;
                }
            }
            catch (Exception)
            {
                // Exceptions are not rethrown: the result stays false and ErrorCode is set to -1.
                CurrentPrinter.PrinterState.ErrorCode = -1;
            }
            return result;
        }

        /// <summary>
        /// Returns false only when building the bytes or writing them throws. A write that finishes
        /// without an exception counts as printed.
        /// </summary>
        bool WriteToPrinter(SerialPort sp, byte[] printData, PrinterCuttingType cutType = PrinterCuttingType.HalfCutting)
        {
            List<byte> bytesArr;
            bool flag = true;
            try
            {
                byte[] cutPaperBytes = PrinterCommon.GetCutPaperTypeBytes(cutType);
                bytesArr = new List<byte>();
                bytesArr.AddRange(printData);
                bytesArr.AddRange(cutPaperBytes);

                // The data and the cut bytes go out in a single Write, so the cut command always
                // follows the full print data.
                sp.Write(bytesArr.ToArray(), 0, bytesArr.Count);
            }
            catch
            {
                flag = false;
            }
            return flag;
        }
    }
}
