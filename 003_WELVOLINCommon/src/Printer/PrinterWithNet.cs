/*
 * Talks to a network receipt printer over raw TCP, both to query its status and to send print
 * jobs. CheckPrinterStatus picks a probe by port: port 9100 runs up to four separate query
 * commands, and any other port runs one combined query. Each probe pings with a 200 ms limit,
 * opens a fresh socket, reads at most four reply bytes, decodes them through PrinterCommon and
 * stores the code in the printer's PrinterState.ErrorCode. DoPrint converts the items, sends each
 * copy on its own connection with a cut command appended, then optionally re-checks status.
 * CurrentPrinter must be set before DoPrint or CheckPrinterStatus is called.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Net;
using WELVOLIN.Common.Loger;
using WELVOLIN.Common.Printer;
using WELVOLIN.Common.Sys;
using WELVOLIN.Utils;
using System.Net.Sockets;
using System.Linq;

namespace WELVOLIN.Common.Printer
{
    /// <summary>
    /// 网口打印类
    /// </summary>
    public class PrinterWithNet : IPrinter
    {
        /// <summary>
        /// 当前打印机
        /// </summary>
        public PrinterEntity CurrentPrinter { get; set; }

        /// <summary>
        /// 获取打印机状态
        /// </summary>
        /// <returns></returns>
        public int CheckPrinterStatus()
        {
            int status = -1;

            // When the global state-check switch is off, this returns 0 without contacting the
            // printer and leaves ErrorCode unchanged.
            if (PrinterConfig.Instance.Printer_IsCheckState)
            {
                // Only port 9100 gets the multi-command probe; a printer on port 4000, or any
                // other port, goes through the single-command CheckState_4000.
                if (CurrentPrinter.PrinterWithNetPort != 9100)
                {
                    status = CheckState_4000(CurrentPrinter);
                }
                else
                {
                    status = CheckState_9100(CurrentPrinter);
                }
            }
            else
            {
                status = 0;
            }

            return status;
        }
        /// <summary>
        /// 9100端口打印机检查状态
        /// </summary>
        /// <param name="printer"></param>
        /// <returns></returns>
        internal int CheckState_9100(PrinterEntity printer)
        {
            int result = -1;
            // 运行状态检查是否失败
            bool runStateFailed = false;
            // 是否已连接
            bool connected = false;
            Socket socket = null;
            try
            {
                // The short ping stops an unreachable host from blocking in Connect, and it
                // records -1 before returning.
                if (!Net.Ping(printer.PrinterIP, 200))
                {
                    printer.PrinterState.ErrorCode = result;
                    return result;
                }

                socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                socket.Connect(new IPEndPoint(IPAddress.Parse(printer.PrinterIP), printer.PrinterWithNetPort));
                // Connect can throw after the socket is created, so this flag lets the catch block
                // close only a socket that actually connected.
                connected = true;

                // With all four sub-checks disabled, a successful connection alone counts as
                // status 0.
                if (!PrinterConfig.Instance.Printer_IsCheckRunState
                    && !PrinterConfig.Instance.Printer_IsCheckOffline
                    && !PrinterConfig.Instance.Printer_IsCheckErrorState
                    && !PrinterConfig.Instance.Printer_IsCheckPaperOver)
                {
                    result = 0;
                }
                else
                {
                    // 运行状态
                    if (PrinterConfig.Instance.Printer_IsCheckRunState)
                    {
                        // The checkType values 1 to 4 tell GetPrintStateCode which reply it is
                        // decoding. Unlike the later checks, a negative run-state code does not
                        // return at once.
                        if (!QueryPrinterState(socket, PrinterConstant.Instance.CmdCheckPrinterState1, printer.PrinterBrand, 1, out result))
                        {
                            return CloseWithError(socket, printer);
                        }

                        if (result < 0)
                        {
                            // The flag is needed because the later checks overwrite result with
                            // their own codes.
                            runStateFailed = true;
                        }
                    }

                    // 脱机状态
                    if (PrinterConfig.Instance.Printer_IsCheckOffline)
                    {
                        if (!QueryPrinterState(socket, PrinterConstant.Instance.CmdCheckPrinterState2, printer.PrinterBrand, 2, out result))
                        {
                            return CloseWithError(socket, printer);
                        }

                        // The offline, error and paper checks each stop at the first negative code
                        // and return that code, so later queries are skipped.
                        if (result < 0)
                        {
                            socket.Close();
                            printer.PrinterState.ErrorCode = result;
                            return result;
                        }
                    }

                    // 错误状态
                    if (PrinterConfig.Instance.Printer_IsCheckErrorState)
                    {
                        if (!QueryPrinterState(socket, PrinterConstant.Instance.CmdCheckPrinterState3, printer.PrinterBrand, 3, out result))
                        {
                            return CloseWithError(socket, printer);
                        }

                        if (result < 0)
                        {
                            socket.Close();
                            printer.PrinterState.ErrorCode = result;
                            return result;
                        }
                    }

                    // 缺纸状态
                    if (PrinterConfig.Instance.Printer_IsCheckPaperOver)
                    {
                        if (!QueryPrinterState(socket, PrinterConstant.Instance.CmdCheckPrinterState4, printer.PrinterBrand, 4, out result))
                        {
                            return CloseWithError(socket, printer);
                        }

                        if (result < 0)
                        {
                            socket.Close();
                            printer.PrinterState.ErrorCode = result;
                            return result;
                        }
                    }
                }

                // This is reached only when every enabled check passed, or when only the run-state
                // check came back negative.
                socket.Close();
            }
            catch (Exception ex)
            {
                LogFactory.FileLoger.WriteError(this.GetType().FullName, ex);
                // Because the out parameter aliases result and QueryPrinterState sets it to -1
                // first, an exception during a query leaves result at -1.
                if (connected) socket.Close();
            }

            // Example: run state decodes to a negative code, and the offline check then decodes to
            // 0, so result is 0 here and is forced to -1. If run state was the only enabled check,
            // its own negative code is kept.
            if (runStateFailed && result == 0)
            {
                result = -1;
            }

            printer.PrinterState.ErrorCode = result;
            return result;
        }

        /// <summary>
        /// 发送状态查询指令并读取状态码
        /// </summary>
        /// <param name="socket">已连接的socket</param>
        /// <param name="command">查询指令</param>
        /// <param name="brand">打印机品牌</param>
        /// <param name="checkType">检查类型</param>
        /// <param name="code">状态码</param>
        /// <returns>指令发送及数据接收是否成功</returns>
        private static bool QueryPrinterState(Socket socket, byte[] command, PrinterBrand brand, int checkType, out int code)
        {
            // Setting the code before any I/O makes every false return report -1.
            code = -1;

            // A partial send counts as a failure, just like an exception.
            if (socket.Send(command) != command.Length)
            {
                return false;
            }

            // 结果生成Byte数组
            byte[] resultBytes = new byte[4];
            // A single Receive blocks until at least one byte arrives. A short reply leaves the
            // rest of the array zeroed, and a return of 0 (peer closed) is treated as failure.
            if (socket.Receive(resultBytes, resultBytes.Length, SocketFlags.None) <= 0)
            {
                return false;
            }

            code = PrinterCommon.GetPrintStateCode(brand, resultBytes, checkType, false);
            return true;
        }

        /// <summary>
        /// 关闭连接并记录通讯失败状态
        /// </summary>
        /// <param name="socket">已连接的socket</param>
        /// <param name="printer">打印机</param>
        /// <returns></returns>
        private static int CloseWithError(Socket socket, PrinterEntity printer)
        {
            // This marks communication failures as -1, separately from codes decoded from the
            // printer's reply.
            socket.Close();
            printer.PrinterState.ErrorCode = -1;
            return -1;
        }

        /// <summary>
        /// 检查打印机状态
        /// </summary>
        /// <param name="printer">打印机</param>
        /// <returns></returns>
        public static int CheckState_4000(PrinterEntity printer)
        {
            // Because the method is static, it writes the result into the printer it is given, not
            // into CurrentPrinter.
            int intResult = -1;
            bool blnConnected = false;

            Socket socket = null;

            try
            {
                if (!Net.Ping(printer.PrinterIP, 200))
                {
                    printer.PrinterState.ErrorCode = intResult;
                    return intResult;
                }

                socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                socket.Connect(new IPEndPoint(IPAddress.Parse(printer.PrinterIP), printer.PrinterWithNetPort));
                blnConnected = true;

                // A single command covers every state here, and the reply is decoded without
                // reference to the printer brand.
                byte[] bytCommand = PrinterConstant.Instance.CmdCheckNetPrinterCode;
                if (socket.Send(bytCommand) != bytCommand.Length)
                {
                    return CloseWithError(socket, printer);
                }

                // 结果生成Byte数组
                byte[] bytReceived = new byte[4];

                // As in QueryPrinterState, up to four bytes are read in one call, and 0 bytes
                // means the connection closed.
                int intReceivedCount = socket.Receive(bytReceived, bytReceived.Length, SocketFlags.None);
                if (intReceivedCount <= 0)
                {
                    return CloseWithError(socket, printer);
                }

                // 结果生成
                intResult = PrinterCommon.GetPrintStateCodeWithNet(bytReceived);

                socket.Close();
            }
            catch (Exception ex)
            {
                // The method is static, so the logger source is taken from typeof rather than
                // this.
                LogFactory.FileLoger.WriteError(typeof(PrinterWithNet).FullName, ex);
                if (blnConnected)
                {
                    socket.Close();
                }
            }

            // 设置打印机状态
            printer.PrinterState.ErrorCode = intResult;

            return intResult;
        }

        /// <summary>
        /// 打印数据
        /// </summary>
        /// <param name="lstPrintData">打印数据</param>
        /// <returns></returns>
        public bool DoPrint(List<KeyValuePair<string, PrintItem>> lstPrintData, int intPrintCount = 1)
        {
            bool blnResult = false;

            // A null list returns false and leaves ErrorCode untouched.
            if (null != lstPrintData)
            {
                // An unreachable printer is marked -1 before any data is built.
                if (!Net.Ping(CurrentPrinter.PrinterIP, 200))
                {
                    CurrentPrinter.PrinterState.ErrorCode = -1;
                    return false;
                }

                Thread.Sleep(100);

                // Locking on the instance serializes concurrent DoPrint calls, so the copies of
                // two jobs cannot interleave on the same printer object.
                lock (this)
                {
                    // Each copy is converted again and sent on its own connection with its own
                    // cut, so a count of 3 means three connections and three cuts. A count of 0 or
                    // less skips the loop and returns false.
                    for (int i = 0; i < intPrintCount; ++i)
                    {
                        // 生成打印数据
                        byte[] bytPrintData = PrinterCommon.Convert2PrintBytes(lstPrintData);

                        // 将数据发往打印机
                        blnResult = WriteToPrinter(bytPrintData, CurrentPrinter.PrinterCuttingType);
                        // Copies already sent stay printed. If the third of three copies fails,
                        // the method returns false after two have printed.
                        if (!blnResult)
                        {
                            //如果数据下发失败，直接退出
                            break;
                        }
                    }

                    // Status is re-checked only when this printer's IsCheckState is set.
                    // CheckPrinterStatus then also needs the global switch on, or it returns 0.
                    if (blnResult && CurrentPrinter.IsCheckState)
                    {
                        int state = CheckPrinterStatus();
                        if (state < 0)
                        {
                            // A negative status turns an otherwise successful send into false.
                            CurrentPrinter.PrinterState.ErrorCode = state;
                            return false;
                        }
                    }
                }

                return blnResult;
            }

            return false;
        }

        /// <summary>
        /// 将打印数据发往打印机
        /// </summary>
        /// <param name="printData">打印数据</param>
        /// <param name="cutType">切单类型</param>
        /// <returns></returns>
        private bool WriteToPrinter(byte[] printData, PrinterCuttingType cutType = PrinterCuttingType.HalfCutting)
        {
            // Stays false if anything throws before the byte count comparison.
            bool returnValue = false;

            try
            {
                List<byte> bytTotalData = new List<byte>();

                // 切纸类型
                byte[] cutBytes = (byte[])PrinterCommon.GetCutPaperTypeBytes(cutType);

                // Print data goes first and the cut bytes last, so the paper is cut after the
                // content.
                bytTotalData.AddRange(printData);

                bytTotalData.AddRange(cutBytes);

                byte[] sendBytes = bytTotalData.ToArray();

                //创建socket
                Socket socket;
                // A new connection is opened for every call, so nothing is reused between copies
                // or status checks.
                socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                //创建远程服务端的ip和端口号
                IPAddress RemoteIp = IPAddress.Parse(CurrentPrinter.PrinterIP);//远程ip地址
                IPEndPoint RemotePoint = new IPEndPoint(RemoteIp, CurrentPrinter.PrinterWithNetPort);
                //连接服务端
                socket.Connect(RemotePoint);

                //发送信息
                int state = socket.Send(sendBytes);

                // 数据全部发送才算成功
                returnValue = state == bytTotalData.Count;

                //关闭
                socket.Close();

            }
            catch (Exception ex)
            {
                // Parse, connect and send failures all end up here and are reported as false.
                LogFactory.FileLoger.WriteError(this.GetType().FullName, ex);
                returnValue = false;
            }

            return returnValue;
        }
    }
}
