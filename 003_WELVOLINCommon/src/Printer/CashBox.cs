/*
 * Opens a cash drawer by sending a configured command through one of several channels chosen from
 * SystemParas settings. OpenCashBox hands off to doOpenCashBox, which runs an external program if
 * one is configured and otherwise picks a driver, USB, serial or LPT1 route from the port setting.
 * Each route reads the comma-separated decimal command fresh through cashBoxOpenCmd, which
 * getByteFromString parses. Most failures are logged as warnings and reported as a false return.
 */
using System;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Collections.Generic;
using WELVOLIN.Common.Sys;
using WELVOLIN.Utils;
using WELVOLIN.Common.Loger;
using libUsbContorl;
namespace WELVOLIN.Common.Printer
{
    public class CashBox
    {
        //锁对象
        static readonly object obj = new object();

        //钱箱打开指令
        static byte[] cashBoxOpenCmd
        {
            // Re-parsed on every access, so a settings change applies on the next open. An empty
            // setting yields null. For example, "27,112,0" becomes {27,112,0}.
            get { return getByteFromString(SystemParas.Instance.Print_CashBoxCMD); }
        }

        //构造函数
        public CashBox()
        {
        }
        
        //驱动打开钱箱指令
        [DllImport("Drawcash.dll", EntryPoint = "OpenDriverCash2")]
        static extern bool OpenDriverCash2(int code1, int code2, int code3, int code4, int code5, string printerName);

        /// <summary>
        /// 通过USB弹出钱箱
        /// </summary>
        /// <param name="PNPDeviceID"></param>
        /// <returns></returns>
        static bool UsbPopupCashBox(string PNPDeviceID)
        {
            // Unlike getByteFromString, this parse skips empty entries, so a trailing comma such
            // as "27,112," still gives two bytes.
            List<byte> bytes = new List<byte>();
            String[] commn = SystemParas.Instance.Print_CashBoxCMD.Split(',');
            foreach (string s in commn)
                if (!string.IsNullOrEmpty(s))
                    bytes.Add((byte)s.ToInt());

            return PrinterCommon.Write2UsbPrinter(PNPDeviceID, bytes.ToArray());
        }

        //串口弹出钱箱
        public static bool SerialPort2CashBox()
        {
            bool Result;
            SerialPrinterHelper ph = new SerialPrinterHelper();
            try
            {
                // Port settings must be applied before Open. A non-numeric baud rate throws here
                // and is caught below as a failure.
                ph.SerialPort.BaudRate = Convert.ToInt32(SystemParas.Instance.Print_CashBoxBaudRate);
                ph.SerialPort.PortName = SystemParas.Instance.Print_CashBoxPort;               
                ph.Open();
                if (ph.IsOpen)
                {
                    ph.SerialPort.WriteTimeout = 500;
                    // A null command (empty setting) throws at .Length and ends in the catch,
                    // returning false.
                    ph.WritePort(cashBoxOpenCmd, 0, cashBoxOpenCmd.Length);
                    ph.Close();
                    Result = true;
                }
                else
                {
                    LogFactory.FileLoger.WriteWarning("打开钱箱串口失败。" + SystemParas.Instance.Print_CashBoxBaudRate);
                    Result = false;
                }
            }
            catch (Exception ex)
            {
                LogFactory.FileLoger.WriteWarning("串口弹钱箱失败。", ex);
                // Only closes the port if the failure happened after it was opened.
                if (ph.IsOpen)
                    ph.Close();
                Result = false;
            }
            return Result;
        }

        //USB弹钱箱
        public static bool USB2CashBox()
        {
            bool Result = false;
            libUsbContorl.UsbOperation usb = new UsbOperation();
            bool isFind = usb.FindUSBPrinter();

            if (isFind)
            {
                // Matches the configured USB name against the enumerated device paths, ignoring
                // surrounding spaces. The index found selects the device for LinkUSB.
                int irindex = usb.mCurrentDevicePath.FindIndex(p => p.Trim() == SystemParas.Instance.Print_USBName.Trim());
                if (irindex >= 0)
                {
                    isFind = usb.LinkUSB(irindex);
                    if (isFind)
                    {
                        try
                        {
                            // Any send error is swallowed, so Result stays false. The finally
                            // block still releases the linked port.
                            usb.SendData2USB(cashBoxOpenCmd, cashBoxOpenCmd.Length);
                            Result = true;
                        }
                        catch (Exception)
                        {
                        }
                        finally
                        {
                            usb.CloseUSBPort();
                        }
                    }
                }
            }
            return Result;
        }

        //打印机驱动弹钱箱
        public static bool Driver2CashBox()
        {

            // The driver call takes exactly five codes. Missing bytes stay zero, so "27,112,0" is
            // sent as 27,112,0,0,0.
            int[] IntArr = new int[5];
            bool Result = false;

            // A missing driver name is only warned about; the call is still attempted.
            if (string.IsNullOrEmpty(SystemParas.Instance.Print_DriveName))
                LogFactory.FileLoger.WriteWarning("未设置打印机驱动名称。");

            byte[] cmd = cashBoxOpenCmd;
            if (cmd == null)
            {
                LogFactory.FileLoger.WriteWarning("未设置钱箱指令。");
                return Result;
            }

            for (int i = 0; i <= cmd.Length - 1; i++)
            {
                IntArr[i] = Convert.ToInt32(cmd[i]);
                // Stops after the fifth byte, so a longer command is truncated rather than
                // overrunning IntArr.
                if (i == IntArr.Length - 1)
                    break;
            }

            try
            {
                Result = OpenDriverCash2(IntArr[0], IntArr[1], IntArr[2], IntArr[3], IntArr[4], SystemParas.Instance.Print_DriveName);
            }
            catch (Exception ex)
            {
                LogFactory.FileLoger.WriteWarning("驱动弹钱箱失败。", ex);
            }
            return Result;
        }
        
        /// <summary>
        /// LPT1弹钱箱
        /// </summary>
        /// <returns></returns>
        public static bool LPT2CashBox()
        {
            // The port setting is passed along with the command, so a value such as "LPT1" reaches
            // the printer helper unchanged.
            return PrinterCommon.Write2LPT1Printer(cashBoxOpenCmd, SystemParas.Instance.Print_CashBoxPort);
        }

        /// <summary>
        /// 弹钱箱
        /// </summary>
        public static void OpenCashBox()
        {
            doOpenCashBox();
        }

        static void doOpenCashBox()
        {
            // A configured external program takes precedence. The return skips every other route
            // even when starting the program fails.
            if (!string.IsNullOrEmpty(SystemParas.Instance.Print_CashBoxProcessFile))
            {
                //通过命令行弹钱箱
                try
                {
                    Process.Start(SystemParas.Instance.Print_CashBoxProcessFile);
                }
                catch (System.Exception ex)
                {
                    LogFactory.FileLoger.WriteWarning("执行弹钱箱程序失败。", ex);
                }
                return;
            }

            // An empty port setting means no drawer is configured, and nothing happens.
            if (string.IsNullOrEmpty(SystemParas.Instance.Print_CashBoxPort))
                return;

            // "Drive" and "USB" must match exactly, while serial and LPT1 use prefix matches.
            // Other values do nothing, and the routes' results are ignored.
            if (SystemParas.Instance.Print_CashBoxPort == "Drive")
            {
                Driver2CashBox();
            }
            else if (SystemParas.Instance.Print_CashBoxPort == "USB")
            {
                USB2CashBox();
            }
            else if (SystemParas.Instance.Print_CashBoxPort.StartsWith("Serial"))
            {
                SerialPort2CashBox();
            }
            else if (SystemParas.Instance.Print_CashBoxPort.StartsWith("LPT1"))
            {
                LPT2CashBox();
            }
        }

        static byte[] getByteFromString(string source)
        {
            //从一个字符串 得到一个字节数组
            byte[] result = null;
            string[] st;
            if (!string.IsNullOrEmpty(source) && source.Length > 0)
            {
                st = source.Split(new char[] { ',' });
                result = new byte[st.Length];
                int i = 0;
                foreach (string s in st)
                {
                    // byte.Parse throws on an empty entry or on values above 255. The exception
                    // reaches whoever read cashBoxOpenCmd.
                    result[i++] = byte.Parse(s);
                }
            }
            return result;
        }
    }
}
