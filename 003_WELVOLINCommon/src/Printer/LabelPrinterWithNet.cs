/*
 * Builds a label print job as one byte stream of text commands and sends it to a networked printer
 * over TCP. The stream holds label size, gap, density and direction, then the content bytes from
 * PrinterCommon, then a PRINT count. DoPrint runs jobs on this instance one at a time under a lock
 * and hands the bytes to WriteToPrinter. When the printer entity asks for state checks, a
 * successful send is followed by CheckPrinterStatus, which picks a state routine by port number.
 * CurrentPrinter must be set before any call, since every method reads it.
 */
using WELVOLIN.Utils;
using WELVOLIN.Common.Loger;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace WELVOLIN.Common.Printer
{
    /// <summary>
    /// 标签打印机网口打印类
    /// </summary>
    public partial class LabelPrinterWithNet : ILabelPrinter
    {
        #region 属性

        private LabelPrinterEntity _CurrentPrinter;
        public LabelPrinterEntity CurrentPrinter
        {
            set { this._CurrentPrinter = value; }
            get { return this._CurrentPrinter; }
        }

        #endregion

        #region 接口实现

        /// <summary>
        /// 检查打印机状态
        /// </summary>
        /// <returns></returns>
        public int CheckPrinterStatus()
        {
            // Returns 0 when checking is off, so a disabled check never counts as an error;
            // DoPrint treats only negative codes as failure.
            if (CurrentPrinter.IsCheckState == false)
                return 0;
            // Port 9100 selects one state routine; every other port, not only 4000, falls through
            // to CheckState_4000.
            if (CurrentPrinter.PrinterWithNetPort == 9100)
                return CheckState_9100(CurrentPrinter);
            return CheckState_4000(CurrentPrinter);
        }

        /// <summary>
        /// 开始打印
        /// </summary> 
        /// <param name="lstPrintData">   
        /// 配置标签格式中对应的打印数据    
        /// LIST中每一项的Key是打印格式中指定的GUID    
        /// 每一项的Value是打印的内容   
        /// </param>
        /// <returns>打印成功返回true 失败返回false</returns> 
        public bool DoPrint(List<KeyValuePair<string, LabelPrintItem>> lstPrintData, int intPrintCount = 1)
        {
            if (lstPrintData != null)
            {
                System.Threading.Thread.Sleep(100);
                // Locking the instance makes concurrent DoPrint calls on the same object build and
                // send whole jobs one after another instead of overlapping.
                lock (this)
                {
                    // Setup commands come first, each ending in CRLF; for example, a 60 by 40
                    // label width and height yields "SIZE 60 mm,40 mm\r\n".
                    List<Byte> lstPrintBytes = new List<Byte>();
                    //重置打印机指各指令
                    lstPrintBytes.AddRange(Ext.ToBytes(String.Format("SIZE {0} mm,{1} mm\r\n", CurrentPrinter.LabelSize.Width,CurrentPrinter.LabelSize.Height)));
                    lstPrintBytes.AddRange(Ext.ToBytes(String.Format("GAP {0} mm\r\n", CurrentPrinter.GAP)));
                    lstPrintBytes.AddRange(Ext.ToBytes(String.Format("DENSITY {0}\r\n", CurrentPrinter.Density)));
                    // Converts the boolean to the 1 or 0 argument the command expects.
                    lstPrintBytes.AddRange(Ext.ToBytes(String.Format("DIRECTION {0}\r\n", CurrentPrinter.Direction ? 1 : 0)));
                    //DIRECTION 0: 0°反印（出纸 0mm 对应印头最后一个打印点）
                    //DIRECTION 1: 0°正印（出纸 0mm 对应印头第 1 个打印点）
                    //内容   

                    byte[] bContentData = PrinterCommon.Convert2LabelPrintBytes(lstPrintData);
                    // Content bytes sit between the setup commands and the PRINT command, whose
                    // count comes from intPrintCount, which defaults to 1.
                    lstPrintBytes.AddRange(bContentData);
                    //打印数量
                    lstPrintBytes.AddRange(Ext.ToBytes(String.Format("PRINT {0}\r\n", intPrintCount)));
                    bool blnResult = WriteToPrinter(lstPrintBytes.ToArray());
                    if (blnResult)
                    {
                        if (CurrentPrinter.IsCheckState)
                        {
                            int intErrorCode = CheckPrinterStatus();
                            // The send can succeed while the status check reports a problem; a
                            // negative code is stored in PrinterState.ErrorCode and the job is
                            // reported as failed, while zero or positive codes count as success.
                            if (intErrorCode < 0)
                            {
                                CurrentPrinter.PrinterState.ErrorCode = intErrorCode;
                                return false;
                            }
                            else
                                return true;
                        }
                        else
                            return true;
                    }
                    else
                        return false;
                }
            }
            else { return false; }
        }

        #endregion

        #region 方法

        /// <summary>
        /// 向打印机发送命令
        /// </summary>
        /// <param name="printData">指令</param>
        /// <returns>发送成功返回 true 失败返回 false</returns>
        private bool WriteToPrinter(byte[] printData)
        {
            bool res = false;
            IPEndPoint ip;
            try
            {
                // A new connection is opened for each job and closed after sending, so no socket
                // is kept between calls.
                Socket clientSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                ip = new IPEndPoint(IPAddress.Parse(CurrentPrinter.PrinterIP), CurrentPrinter.PrinterWithNetPort);
                clientSocket.Connect(ip);
                int sendLth = clientSocket.Send(printData);
                // Success requires Send to report every byte of the job as sent; a shorter count
                // returns false.
                if (printData.Length == sendLth)
                {
                    res = true;
                }
                else
                {
                    res = false;
                }
                clientSocket.Close();
            }
            catch (Exception e)
            {
                // An exception from parsing the IP, connecting or sending is logged and turned
                // into false, so DoPrint sees only the boolean result.
                LogFactory.FileLoger.WriteError("WriteToPrinter", e);
                res = false;
            }
            return res;
        }
                
        #endregion
    }
}
