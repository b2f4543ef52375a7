/*
 * Talks to a receipt printer over USB through UsbOperation, either sending print jobs or asking
 * the printer for its state. CheckPrinterStatus opens the device whose path matches the printer's
 * name and sends up to four status commands one after another. For each command it polls until
 * usb_OnReadDataEvent has stored the reply in intData or a timeout passes, and PrinterCommon turns
 * each reply into a code. DoPrint opens the device matching the printer's USB path, sends every
 * copy with its cut command, closes the port and then, if the printer asks for it, calls
 * CheckPrinterStatus a few times. Both methods lock on the instance and record their outcome in
 * CurrentPrinter.PrinterState.ErrorCode.
 */
using libUsbContorl;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using WELVOLIN.Common.Loger;
using WELVOLIN.Common.Sys;
using System.Diagnostics;

namespace WELVOLIN.Common.Printer
{
    /// <summary>
    /// USB小票打印
    /// </summary>
    public class PrinterWithUSB : IPrinter
    {
        /// <summary>
        /// Each instance has its own reply buffer; each status query sets it to null
        /// before sending, and a non-null value is what ends that query's wait loop.
        /// </summary>
        byte[] intData;

        /// <summary>
        /// Must be assigned before either public method runs: CheckPrinterStatus reads its name and
        /// brand, DoPrint reads its USB path, cut type and IsCheckState, and both write
        /// PrinterState.ErrorCode into it.
        /// </summary>
        private PrinterEntity mCurrentPrinter;
        /// <summary>
        /// 当前打印机
        /// </summary>
        public PrinterEntity CurrentPrinter
        {
            get { return mCurrentPrinter; }
            set { mCurrentPrinter = value; }
        }

        #region Public Methods
        
        /// <summary>
        /// 查询打印机状态
        /// </summary>
        /// <returns>状态代码：
        /// -1，打印机开关未打开 或者 未连接
        /// 0，未启用状态查询 或 正常
        /// 1，缺纸；
        /// 2，面板打开；
        /// 4，切刀错误；
        /// 8，切刀回位错误；
        /// 9，开钱箱出错；
        /// 32，打印机工作中；
        /// 64，其他错误；
        /// 128，请检查打印机状态；
        /// </returns>
        public int CheckPrinterStatus()
        {
            // With status checking switched off in the configuration, the device is never opened,
            // 0 is returned and PrinterState.ErrorCode is left unchanged.
            if (!PrinterConfig.Instance.Printer_IsCheckState)
            {
                return 0;
            }
            // Locking on the instance serializes status checks and prints for this object only;
            // the reply buffer belongs to this instance.
            lock (this)
            {
                // A fresh UsbOperation is created on each call, so the handler attached here is
                // tied only to this check, and it writes into this instance's intData.
                UsbOperation usb = new UsbOperation();
                usb.OnReadDataEvent += new System.EventHandler(usb_OnReadDataEvent);

                // count is the wait per query in milliseconds, compared against
                // Stopwatch.ElapsedMilliseconds below; the 300 is always replaced by the
                // configured value on the next line.
                int count = 300;
                count = PrinterConfig.Instance.Printer_CMDTimeout;

                //因佳博打印机状态没有清 暂时将超时改小
                if (mCurrentPrinter.PrinterBrand == PrinterBrand.Gprinter)
                {
                    // For this brand the configured value is ignored, and each query may wait up
                    // to 5000 ms.
                    count = 5000;
                }
                // Starts as -1, so every path that never reaches a query (no device list, no
                // matching path, failed link) ends with -1 at the bottom.
                int result2 = -1;
                if (usb.FindUSBPrinter())
                {
                    // A device is matched by exact, untrimmed equality between a found device path
                    // and PrinterName, unlike DoPrint, which compares trimmed paths with the USB
                    // field.
                    int index = usb.mCurrentDevicePath.FindIndex(delegate(string p)
                    {
                        return p == CurrentPrinter.PrinterName;
                    });
                    if (index < 0)
                    {
                        // This value is overwritten by the final assignment from result2, which is
                        // still -1 on this path.
                        mCurrentPrinter.PrinterState.ErrorCode = -1;
                    }
                    else
                    {
                        try
                        {
                            try
                            {
                                // The index is the position of the matching path in
                                // mCurrentDevicePath as filled by FindUSBPrinter on this same
                                // object.
                                if (usb.LinkUSB(index))
                                {
                                    Stopwatch watch = new Stopwatch();
                                    // Reading starts only when at least one of the four queries is
                                    // enabled; with none enabled, a successful link alone counts
                                    // as success and 0 is returned.
                                    if (PrinterConfig.Instance.Printer_IsCheckRunState || PrinterConfig.Instance.Printer_IsCheckOffline || PrinterConfig.Instance.Printer_IsCheckErrorState||PrinterConfig.Instance.Printer_IsCheckPaperOver)
                                    {
                                        usb.BeginRead();
                                        #region 根据帮助文档 依次读取这几种状态
                                        if (PrinterConfig.Instance.Printer_IsCheckRunState)
                                        {
                                            // Clearing the buffer before sending means a reply
                                            // left over from a previous query cannot end this wait
                                            // early, since any non-null value stops the loop.
                                            intData = null;
                                            usb.SendData2USB(PrinterConstant.Instance.CmdCheckPrinterState1, PrinterConstant.Instance.CmdCheckPrinterState1.Length);

                                            watch.Restart();
                                            // Polls every 20 ms and exits as soon as
                                            // usb_OnReadDataEvent assigns a reply; for example,
                                            // with count at 300 the loop gives up after about 15
                                            // rounds.
                                            while (intData == null && watch.ElapsedMilliseconds < count)
                                            {
                                                Thread.Sleep(20);
                                            }
                                            watch.Stop();
                                            // No reply, or an empty one, within count ms gives -1;
                                            // returning here still runs the finally block below,
                                            // which closes the port.
                                            if (intData == null || intData.Length <= 0)
                                            {
                                                result2 = -1;
                                                mCurrentPrinter.PrinterState.ErrorCode = result2;
                                                return result2;
                                            }
                                            // Like the later queries, a negative code here is
                                            // stored and returned right away.
                                            result2 = PrinterCommon.GetPrintStateCode(mCurrentPrinter.PrinterBrand, intData, 1, false);
                                            if (result2 < 0)
                                            {
                                                mCurrentPrinter.PrinterState.ErrorCode = result2;
                                                return result2;
                                            }
                                        }
                                        // Queries 2 and 3 are skipped for Zonerich printers, so
                                        // for that brand only the run-state and paper queries can
                                        // run.
                                        if (PrinterConfig.Instance.Printer_IsCheckOffline && mCurrentPrinter.PrinterBrand != PrinterBrand.Zonerich)
                                        {
                                            intData = null;
                                            usb.SendData2USB(PrinterConstant.Instance.CmdCheckPrinterState2, PrinterConstant.Instance.CmdCheckPrinterState2.Length);

                                            watch.Restart();
                                            while (intData == null && watch.ElapsedMilliseconds < count)
                                            {
                                                Thread.Sleep(20);
                                            }
                                            watch.Stop();
                                            if (intData == null || intData.Length <= 0)
                                            {
                                                result2 = -1;
                                                mCurrentPrinter.PrinterState.ErrorCode = result2;
                                                return result2;
                                            }
                                            // The number passed to GetPrintStateCode matches the
                                            // command just sent, so the same reply bytes can be
                                            // read differently for each query.
                                            result2 = PrinterCommon.GetPrintStateCode(mCurrentPrinter.PrinterBrand, intData, 2, false);
                                            if (result2 < 0)
                                            {
                                                mCurrentPrinter.PrinterState.ErrorCode = result2;
                                                return result2;
                                            }

                                        }
                                        if (PrinterConfig.Instance.Printer_IsCheckErrorState && mCurrentPrinter.PrinterBrand != PrinterBrand.Zonerich)
                                        {
                                            intData = null;
                                            usb.SendData2USB(PrinterConstant.Instance.CmdCheckPrinterState3, PrinterConstant.Instance.CmdCheckPrinterState3.Length);

                                            watch.Restart();
                                            while (intData == null && watch.ElapsedMilliseconds < count)
                                            {
                                                Thread.Sleep(20);
                                            }
                                            watch.Stop();
                                            if (intData == null || intData.Length <= 0)
                                            {
                                                result2 = -1;
                                                mCurrentPrinter.PrinterState.ErrorCode = result2;
                                                return result2;
                                            }
                                            result2 = PrinterCommon.GetPrintStateCode(mCurrentPrinter.PrinterBrand, intData, 3, false);
                                            if (result2 < 0)
                                            {
                                                mCurrentPrinter.PrinterState.ErrorCode = result2;
                                                return result2;
                                            }
                                        }

                                        if (PrinterConfig.Instance.Printer_IsCheckPaperOver)
                                        {
                                            intData = null;
                                            usb.SendData2USB(PrinterConstant.Instance.CmdCheckPrinterState4, PrinterConstant.Instance.CmdCheckPrinterState4.Length);

                                            watch.Restart();
                                            while (intData == null && watch.ElapsedMilliseconds < count)
                                            {
                                                Thread.Sleep(20);
                                            }
                                            watch.Stop();
                                            if (intData == null || intData.Length <= 0)
                                            {
                                                result2 = -1;
                                                mCurrentPrinter.PrinterState.ErrorCode = result2;
                                                return result2;
                                            }
                                            result2 = PrinterCommon.GetPrintStateCode(mCurrentPrinter.PrinterBrand, intData, 4, false);
                                            if (result2 < 0)
                                            {
                                                mCurrentPrinter.PrinterState.ErrorCode = result2;
                                                return result2;
                                            }
                                        }

                                        #endregion
                                    }
                                    else
                                    {
                                        // No query enabled, but the link succeeded, so the printer
                                        // is reported as normal.
                                        result2 = 0;
                                    }
                                }
                                else
                                {
                                    mCurrentPrinter.PrinterState.ErrorCode = -1;
                                }
                            }
                            catch(Exception ex)
                            {
                                // Any exception while linking, sending or reading gives -1; the
                                // exception itself is neither logged nor rethrown.
                                result2 = -1;
                                mCurrentPrinter.PrinterState.ErrorCode = -1;
                                //USB失效了
                            }
                        }
                        finally
                        {

                            // Runs on every exit from the linked branch, including the early
                            // returns above; an error while closing is swallowed so it cannot
                            // replace the status code.
                            try
                            {
                                usb.CloseUSBPort();
                            }
                            catch (Exception ex)
                            {

                            }
                           
                        }
                    }
                }
                else
                {
                    mCurrentPrinter.PrinterState.ErrorCode = -1;
                }
                // Every path that reaches here stores result2; when all enabled queries pass, it
                // holds the code of the last query that ran, because each query overwrites the
                // previous non-negative code.
                mCurrentPrinter.PrinterState.ErrorCode = result2;
                return result2;
            }
        }

        /// <summary>
        /// 读取返回数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void usb_OnReadDataEvent(object sender, EventArgs e)
        {
            // The polling loop in CheckPrinterStatus only sleeps and watches intData, so this
            // assignment is what ends its wait; the cast requires Readbuf to return a byte array,
            // otherwise it throws.
            UsbOperation tem = (UsbOperation)sender;
            intData = (byte[])tem.Readbuf();
            
        }
        
        /// <summary>
        /// 一次性打印数据
        /// </summary>
        /// <param name="lstPrintData">要打印的数据</param>
        /// <param name="intPrintCount">打印份数</param>
        /// <returns></returns>
        public bool DoPrint(List<KeyValuePair<string, PrintItem>> lstPrintData, int intPrintCount = 1)
        {
            // A null list is rejected without opening the device or touching ErrorCode.
            if (lstPrintData == null)
            {
                return false;
            }
            bool isSuccess = false;
            lock (this)
            {
                try
                {
                    // This connection is separate from the status check: the port is closed before
                    // CheckPrinterStatus runs below, and that method opens its own connection.
                    UsbOperation operation = new UsbOperation();
                    bool isLink = false;
                    if (operation.FindUSBPrinter())
                    {
                        // The device path is matched against the printer's USB field, ignoring
                        // surrounding spaces on both sides.
                        int index = operation.mCurrentDevicePath.FindIndex(delegate(string p)
                        {
                            return p.Trim() == CurrentPrinter.USB.Trim();
                        });
                        if (index < 0)
                        {
                            CurrentPrinter.PrinterState.ErrorCode = -1;
                        }
                        else
                        {
                            if (operation.LinkUSB(index))
                            {
                                try
                                {
                                    // Each copy is converted again and sent as one buffer of print
                                    // bytes followed by the cut command, so every copy is cut
                                    // separately; with intPrintCount zero or negative nothing is
                                    // sent, yet isSuccess still becomes true.
                                    for (int i = 0; i < intPrintCount; i++)
                                    {
                                        byte[] printData = PrinterCommon.Convert2PrintBytes(lstPrintData);

                                        byte[] cutFlag = PrinterCommon.GetCutPaperTypeBytes(CurrentPrinter.PrinterCuttingType);

                                        List<byte> data = new List<byte>();
                                        data.AddRange(printData);
                                        data.AddRange(cutFlag);
                                        operation.SendData2USB(data.ToArray(), data.Count);
                                    }
                                    // Success means only that all sends returned without an
                                    // exception; the status polling below does not change the
                                    // return value.
                                    isSuccess = true;
                                    isLink = true;
                                }
                                finally
                                {
                                    // The port is closed before any status polling because
                                    // CheckPrinterStatus opens the device itself; if a send
                                    // throws, the port is still closed and the outer catch records
                                    // -1.
                                    operation.CloseUSBPort();
                                }
                                // Uses the printer's own IsCheckState flag; CheckPrinterStatus
                                // also checks the global setting and returns 0 when that is off,
                                // which ends the loop below at once.
                                if (isLink && CurrentPrinter.IsCheckState)
                                {
                                    //获取打印内容大致长度 
                                    int intDataStrLength = 0;
                                    // Only key lengths count toward the wait, for example keys
                                    // totalling 1200 characters give (1200/500 + 1) * 250 * 2 / 3
                                    // = 3 * 250 * 2 / 3 = 500 ms, and an empty list still waits (0
                                    // + 1) * 250 * 2 / 3 = 166 ms with integer division.
                                    lstPrintData.ForEach(p =>
                                    {
                                        intDataStrLength += p.Key.Length;
                                    });
                                    //打印时间 ms 2/3的时间用于等待打印是否有错
                                    int intSleepTime = (intDataStrLength / 500 + 1) * 250 * 2 / 3;

                                    //暂时默认等待最大三次时间
                                    for (int i = 0; i < 3; i++)
                                    {
                                        //等待
                                        Thread.Sleep(intSleepTime);
                                        //查询打印机状态
                                        CurrentPrinter.PrinterState.ErrorCode = CheckPrinterStatus();

                                        // Makes up to three rounds of waiting and checking; a
                                        // non-negative code stops early, while three negative
                                        // results leave the last one in ErrorCode.
                                        // CheckPrinterStatus takes the lock on this instance
                                        // again, which Monitor allows on the same thread.
                                        if (CurrentPrinter.PrinterState.ErrorCode >= 0)
                                        {
                                            //没有异常结束查询
                                            break;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                CurrentPrinter.PrinterState.ErrorCode = -1;
                            }
                        }
                    }
                    else
                    {
                        CurrentPrinter.PrinterState.ErrorCode = -1;
                    }

                }
                catch (Exception ex)
                {
                    // The error is written to the file logger; isSuccess keeps whatever value it
                    // already had, so an exception raised after all copies were sent still returns
                    // true.
                    CurrentPrinter.PrinterState.ErrorCode = -1;

                    WELVOLIN.Common.Loger.LogFactory.FileLoger.WriteError("印机状态|", ex);
                }
            }
            return isSuccess;
        }

        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public PrinterWithUSB()
        {
        }
    }
}
