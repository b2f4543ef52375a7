/*
 * Sends one label job to a USB label printer. DoPrint lists the printer devices, picks the one
 * whose path matches CurrentPrinter.USB and connects to it. It then builds one command buffer
 * (layout settings, the body from PrinterCommon.Convert2LabelPrintBytes, a closing PRINT count),
 * sends it and closes the port. When CurrentPrinter.IsCheckState is set it then waits and polls
 * CheckPrinterStatus up to three times. A failed lookup, match or link, or any exception, sets
 * CurrentPrinter.PrinterState.ErrorCode to -1.
 */
using WELVOLIN.Common.Loger;
using WELVOLIN.Common.Sys;
using WELVOLIN.Utils;
using libUsbContorl;
using System;
using System.Collections.Generic;
using System.Threading;

namespace WELVOLIN.Common.Printer
{
    /// <summary>
    /// 标签打印机
    /// </summary>
    public partial class LabelPrinterWithUSB : ILabelPrinter
    {
        /// <summary>
        /// Static, so every instance shares the last buffer stored by usb_OnReadDataEvent.
        /// </summary>
        private static byte[] m_Return_data;

        #region 构造
        public LabelPrinterWithUSB()
        {
        }
        #endregion

        #region 属性值
        private LabelPrinterEntity m_CurrentPrinter;
        public LabelPrinterEntity CurrentPrinter
        {
            get
            {
                return m_CurrentPrinter;
            }
            set
            {
                m_CurrentPrinter = value;
            }
        }
        #endregion

        #region 打印机接收数据回调
        /// <summary>
        /// Expects the sender to be a UsbOperation and overwrites m_Return_data with its read
        /// buffer.
        /// </summary>
        private void usb_OnReadDataEvent(object sender, EventArgs e)
        {
            m_Return_data = (byte[])(((UsbOperation)sender).Readbuf());
        }
        #endregion

        #region 实现接口
        /// <summary>
        /// Returns true as soon as the command buffer has been handed to SendData2USB; the later
        /// status check does not change the result and only writes
        /// CurrentPrinter.PrinterState.ErrorCode. A null list returns false without touching the
        /// printer.
        /// </summary>
        public bool DoPrint(List<KeyValuePair<string, LabelPrintItem>> lstPrintData, int intPrintCount = 1)
        {
            bool success = false;

            if (lstPrintData == null) return success;

            try
            {
                #region 打印数据以及状态
                // Serialises calls on the same instance, so two jobs cannot interleave on one
                // device.
                lock (this)
                {
                    UsbOperation usb = new UsbOperation();

                    bool success_link = false;
                    //获取所有打印机设备
                    success_link = usb.FindUSBPrinter();
                    if (success_link)
                    {
                        // Trims both sides before comparing; FindIndex gives -1 when no device
                        // path matches, which leads to the -1 error code below.
                        int intIndexDevice = usb.mCurrentDevicePath.FindIndex(p => p.Trim() == CurrentPrinter.USB.Trim());
                        if (intIndexDevice >= 0)
                        {
                            //  连接设备
                            success_link = usb.LinkUSB(intIndexDevice);
                            if (success_link)
                            {
                                bool blnLink = false;
                                try
                                {
                                    #region 操作打印机

                                    // The settings commands must come before the body and PRINT
                                    // must come last, since it starts printing with the settings
                                    // already given.
                                    List<byte> CommandList = new List<byte>();
                                    #region 添加通用命令
                                    //  标签宽高
                                    CommandList.AddRange(string.Format("SIZE {0} mm,{1} mm\r\n", CurrentPrinter.LabelSize.Width, CurrentPrinter.LabelSize.Height).ToBytes());
                                    //  间隙
                                    CommandList.AddRange(string.Format("GAP {0} mm,0\r\n", CurrentPrinter.GAP).ToBytes());
                                    //  浓度
                                    CommandList.AddRange(string.Format("DENSITY {0}\r\n", CurrentPrinter.Density).ToBytes());
                                    //  打印方向
                                    CommandList.AddRange(string.Format("DIRECTION {0}\r\n", CurrentPrinter.Direction ? 1 : 0).ToBytes());
                                    #endregion
                                    #region 主打印体
                                    var sendData = PrinterCommon.Convert2LabelPrintBytes(lstPrintData);
                                    CommandList.AddRange(sendData);
                                    #endregion
                                    #region 标签数量以及执行
                                    // intPrintCount defaults to 1 and goes into the command
                                    // unchanged.
                                    CommandList.AddRange(string.Format("PRINT {0}\r\n", intPrintCount).ToBytes());
                                    #endregion

                                    // The whole job goes out in a single send of the full buffer
                                    // length.
                                    usb.SendData2USB(CommandList.ToArray(), CommandList.Count);
                                    success = true;

                                    blnLink = true;
                                    #endregion
                                }
                                finally
                                {
                                    // Closes the port even if building or sending throws; the
                                    // exception still reaches the outer catch.
                                    usb.CloseUSBPort();
                                }

                                //检查打印机状态等信息
                                if (blnLink && CurrentPrinter.IsCheckState)
                                {
                                    #region 根据最后的数据量计算响应时间
                                    int intDataStrLength = 0;
                                    lstPrintData.ForEach(p => intDataStrLength += p.Key.Length);
                                    // Integer arithmetic left to right: keys totalling 600
                                    // characters give (600/250+1)=3, 3*500=1500, *2=3000, /3=1000
                                    // ms per wait.
                                    int intMillSleep = (intDataStrLength / 250 + 1) * 500 * 2 / 3; //打印机和电脑大概的传输时间  三次返回一次毫秒数
                                    #endregion
                                    #region 根据返回值处理
                                    // Up to three waits; stops at the first non-negative code,
                                    // otherwise ErrorCode keeps the last negative one.
                                    for (int i = 0; i < 3; i++)
                                    {
                                        Thread.Sleep(intMillSleep);
                                        CurrentPrinter.PrinterState.ErrorCode = CheckPrinterStatus();
                                        if (CurrentPrinter.PrinterState.ErrorCode >= 0)
                                            break;

                                    }
                                    #endregion

                                }
                            }
                            else
                            {
                                CurrentPrinter.PrinterState.ErrorCode = -1;
                            }
                        }
                        else
                        {
                            CurrentPrinter.PrinterState.ErrorCode = -1;
                        }
                    }
                    else
                    {
                        CurrentPrinter.PrinterState.ErrorCode = -1;
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Any exception in the lock, including from sending, marks the printer state as -1
                // and is logged; success keeps whatever value it had reached.
                CurrentPrinter.PrinterState.ErrorCode = -1;
                LogFactory.FileLoger.WriteError("打印机出现异常", ex);
            }

            return success;
        }
        #endregion
    }
}
