/*
 * Sends raw bytes to printers through Win32 file handles, turns printer status bytes into numeric
 * codes with text descriptions, and builds printer command byte streams from lists of text and
 * barcode items. Each status byte is expanded into a bit array indexed low bit first. A
 * brand-specific routine then picks a code for the requested check type, and GetPrinterErrorDesc
 * turns that code into text from a table filled once in the static constructor. Rows are made with
 * GetPrintKeyValue (column counts can come from GetWidth) and converted with Convert2PrintBytes or
 * Convert2LabelPrintBytes. The resulting bytes, and cut bytes from GetCutPaperTypeBytes, can then
 * be written with Write2LPT1Printer or Write2UsbPrinter.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using WELVOLIN.Utils;

namespace WELVOLIN.Common.Printer
{
    /// <summary>
    /// All members except GetPrintStrFormat are static, so that one method is the only one that
    /// needs an instance.
    /// </summary>
    public class PrinterCommon
    {
        #region 打印机状态检测

        /// <summary>
        /// Maps status codes to descriptions. It is filled by the static constructor, and the
        /// property returns this same dictionary instance that GetPrinterErrorDesc reads.
        /// </summary>
        private static Dictionary<int, string> _printErrInfos;
        public static Dictionary<int, string> PrintErrInfos
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _printErrInfos; }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static PrinterCommon()
        {
            // The table covers every code the status methods below can return (0, 2 and -1 to -9)
            // plus 10, with -7 and -8 sharing one text. It is built in a local and assigned to the
            // field only once complete.
            Dictionary<int, string> dicErrInfos = new Dictionary<int, string>();
            dicErrInfos.Add(0, "打印机状态码 0");
            dicErrInfos.Add(2, "打印机状态码 2");
            dicErrInfos.Add(10, "打印机状态码 10");
            dicErrInfos.Add(-1, "打印机状态码 -1");
            dicErrInfos.Add(-2, "打印机状态码 -2");
            dicErrInfos.Add(-3, "打印机状态码 -3");
            dicErrInfos.Add(-4, "打印机状态码 -4");
            dicErrInfos.Add(-5, "打印机状态码 -5");
            dicErrInfos.Add(-6, "打印机状态码 -6");
            dicErrInfos.Add(-7, "打印机状态码 -7/-8");
            dicErrInfos.Add(-8, "打印机状态码 -7/-8");
            dicErrInfos.Add(-9, "打印机状态码 -9");
            _printErrInfos = dicErrInfos;
        }

        /// <summary>
        /// 获取打印机异常错误码描述
        /// </summary>
        /// <param name="ErrCode"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetPrinterErrorDesc(int ErrCode)
        {
            // Codes missing from the table, for example 5, get a generic message telling the user
            // to replace the paper, reconnect the power and retry.
            if (_printErrInfos.ContainsKey(ErrCode))
                return _printErrInfos[ErrCode];
            return "异常:未知问题删除,更换纸张，重接电源重试";
        }

        /// <summary>
        /// These Win32 file functions let a port name or device path be opened like a file so that
        /// raw bytes can be written to it directly.
        /// </summary>
        [DllImport("Kernel32.dll")]
        private static extern bool WriteFile(IntPtr hFile, byte[] lpBuffer, uint nNumberOfBytesToWrite, ref uint lpNumberOfBytesWritten, IntPtr lpOverlapped);
        [DllImport("Kernel32.dll")]
        private static extern bool CloseHandle(IntPtr hObject);
        [DllImport("Kernel32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr CreateFile(string lpFileName, uint dwDesiredAccess, int
        dwShareMode, IntPtr lpSecurityAttributes, int dwCreationDisposition,
        int dwFlagsAndAttributes, IntPtr hTemplateFile);

        /// <summary>
        /// 将报表信息发送到打印机
        /// </summary>
        /// <param name="printGBKData">打印数据 GBK 编码</param>
        /// <param name="PortName">端口名称</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool Write2LPT1Printer(byte[] printGBKData, string PortName)
        {
            bool bResult = false;

            IntPtr hPrinter = new IntPtr(0);
            UInt32 dwBytesWritten = 0;
            // PortName goes straight to CreateFile, so it must be a device or file name such as
            // LPT1. Share mode 0 opens the port exclusively, so the call fails while another
            // handle holds it.
            hPrinter = CreateFile(PortName, 3u, 0, IntPtr.Zero, 3, 0, IntPtr.Zero);     // Open the printer
            // -1 is the invalid-handle value returned when the open fails; the method then reports
            // false without writing anything.
            if (hPrinter.ToInt32() == -1)
            {
                CloseHandle(hPrinter);
                hPrinter = IntPtr.Zero;
                return false;
            }

            dwBytesWritten = 0;
            // The whole buffer goes out in one synchronous WriteFile call with no overlapped
            // structure. The method's result is WriteFile's success flag, and dwBytesWritten is
            // not compared with the buffer length.
            bResult = WriteFile(hPrinter, printGBKData, (uint)printGBKData.Length, ref dwBytesWritten, IntPtr.Zero);
            // The handle is closed before returning, so every call reopens the port and no handle
            // is kept between jobs.
            CloseHandle(hPrinter);
            return bResult;
        }

        /// <summary>
        /// 将报表信息发送到打印机
        /// </summary>
        /// <param name="PNPDeviceID">枚举USB口设备返回的硬件ID</param>
        /// <param name="printGBKData">打印数据 GBK 编码</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool Write2UsbPrinter(string PNPDeviceID, byte[] printGBKData)
        {
            bool bResult = false;
            IntPtr hPrinter = new IntPtr(0);
            // Backslashes in the ID become # and a fixed suffix is added. For example, USB\ABC\123
            // becomes \\?\USB#ABC#123\DOT4PRINT. A null PNPDeviceID throws here, because Replace
            // is called on it.
            string strUSBName = @"\\?\" + PNPDeviceID.Replace('\\', '#') + @"\DOT4PRINT";

            UInt32 dwBytesWritten = 0;

            hPrinter = CreateFile(strUSBName, 3u, 0, IntPtr.Zero, 3, 0, IntPtr.Zero);     // Open the printer
            if (hPrinter.ToInt32() == -1)
            {
                CloseHandle(hPrinter);
                hPrinter = IntPtr.Zero;
                return false;
            }
            // This is the same single write and close sequence as in Write2LPT1Printer, with
            // success taken only from WriteFile's return value.
            bResult = WriteFile(hPrinter, printGBKData, (uint)printGBKData.Length, ref dwBytesWritten, IntPtr.Zero);

            CloseHandle(hPrinter);
            hPrinter = IntPtr.Zero;

            return bResult;

        }


        /// <summary>
        /// 获取打印条码图片。
        /// </summary>
        /// <param name="strBarCode">包含条码标签的字符串</param>
        /// <param name="intWidth">设置图片宽度</param>
        /// <param name="intHeight">设置图片高度</param>
        /// <returns>打印条码条码</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Bitmap GetBarCode(string strBarCode, int intWidth = 105, int intHeight = 50)
        {
            Bitmap barcode = null;

            try
            {
                // Input without "<Barcode" yields null. Any exception during matching or image
                // creation, including one from a null strBarCode, is caught and also yields null.
                if (strBarCode.Contains("<Barcode"))
                {
                    // Only the text inside the first <Barcode>...</Barcode> pair is used. For
                    // example, No.<Barcode>A123</Barcode> gives A123, drawn at intWidth by
                    // intHeight (105 by 50 by default).
                    Match matchBarcod = Regex.Match(strBarCode, "<Barcode>([^<]*)</Barcode>");
                    if (matchBarcod != null)
                    {
                        string barCode = matchBarcod.Groups[1].Value;
                        barcode = ImageHelper.CreateBarCode(barCode, intWidth, intHeight);
                    }
                }
                else
                    barcode = null;
            }
            catch
            {
                barcode = null;
            }
            return barcode;
        }

        /// <summary>
        /// 获取打印机状态码
        /// </summary>
        /// <param name="data">打印机返回值</param>
        /// <param name="checkType">检测类型 1-4，参考 PrinterStateCheckType</param>
        /// <param name="blnCheckPaperOver">是否检测纸尽(初始化时不检测)</param>
        /// <returns>
        ///     2,正常
        ///    -1 脱机电源关闭断开
        ///    -2 有票据
        ///   -3 开盖
        ///   -4 纸将尽
        ///   -5 出票口纸满
        ///   -6 票驱动器发生故障
        ///   -7 切纸器故障
        ///    -8 切纸器故障
        /// </returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int GetPrintStateCode(PrinterBrand printerBrand, byte[] data, int checkType, bool blnCheckPaperOver)
        {
            int returnError = 0;

            // Only data[0] is read, so data needs at least one byte. Its binary digits are padded
            // to eight and reversed so that dataChar[i] is bit i. For example, 0x28 gives
            // 00101000, reversed to 00010100, so dataChar[3] and dataChar[5] are '1'.
            char[] dataChar = Convert.ToString(data[0], 2).PadLeft(8, '0').ToCharArray();
            Array.Reverse(dataChar);

            // Brands without their own routine fall to GetPrintStateCode_Other. Each routine
            // returns the first code whose bit test passes, in its fixed order, or 0 when nothing
            // matches or checkType is outside 1 to 4.
            switch (printerBrand)
            {
                case PrinterBrand.Gprinter:
                    returnError = GetPrintStateCode_Gprinter(dataChar, checkType, blnCheckPaperOver);
                    break;
                case PrinterBrand.SPRT:
                    returnError = GetPrintStateCode_SPRT(dataChar, checkType, blnCheckPaperOver);
                    break;
                case PrinterBrand.Xprinter:
                    returnError = GetPrintStateCode_Xprinter(dataChar, checkType, blnCheckPaperOver);
                    break;
                case PrinterBrand.SNBC:
                    returnError = GetPrintStateCode_SNBC(dataChar, checkType, blnCheckPaperOver);
                    break;
                default:
                    returnError = GetPrintStateCode_Other(dataChar, checkType, blnCheckPaperOver);
                    break;
            }

            return returnError;
        }

        /// <summary>
        /// 佳博 SDK 打印机状态判断。
        /// </summary>
        /// <param name="dataChar">状态字节的二进制位（低位在前）</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static int GetPrintStateCode_Gprinter(char[] dataChar, int checkType, bool blnCheckPaperOver)
        {
            // The order of the ifs sets the priority when several bits are on. For example, with
            // byte 0x28 and check type 2, bit 2 is clear and bit 3 is set, so -3 is returned
            // before bit 5 is ever tested.
            switch (checkType)
            {
                case 1:
                    if (dataChar[3] == '1')
                        return -1;
                    break;
                case 2:
                    if (dataChar[2] == '1')
                        return -2;
                    if (dataChar[3] == '1')
                        return -3;
                    if (dataChar[5] == '1')
                        return -9;
                    if (dataChar[6] == '1')
                        return -5;
                    break;
                case 3:
                    if (dataChar[3] == '1')
                        return -6;
                    if (dataChar[5] == '1')
                        return -7;
                    if (dataChar[6] == '1')
                        return -8;
                    break;
                case 4:
                    // Here 2 needs only bit 2, and only when blnCheckPaperOver is true; with the
                    // flag off that bit is ignored. -9 needs only bit 5, whereas the Xprinter,
                    // SNBC and other routines require two bits for each of these codes.
                    if (blnCheckPaperOver && dataChar[2] == '1')
                        return 2;
                    if (dataChar[5] == '1')
                        return -9;
                    break;
            }
            return 0;
        }


        /// <summary>
        /// SPRT 打印机状态判断。
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static int GetPrintStateCode_SPRT(char[] dataChar, int checkType, bool blnCheckPaperOver)
        {
            // Check types 1 to 3 test the same bits in the same order as the Gprinter routine.
            switch (checkType)
            {
                case 1:
                    if (dataChar[3] == '1')
                        return -1;
                    break;
                case 2:
                    if (dataChar[2] == '1')
                        return -2;
                    if (dataChar[3] == '1')
                        return -3;
                    if (dataChar[5] == '1')
                        return -9;
                    if (dataChar[6] == '1')
                        return -5;
                    break;
                case 3:
                    if (dataChar[3] == '1')
                        return -6;
                    if (dataChar[5] == '1')
                        return -7;
                    if (dataChar[6] == '1')
                        return -8;
                    break;
                // Check type 4 ignores blnCheckPaperOver and never returns 2. Only bit 6 is
                // tested, and it gives -9.
                case 4:
                    if (dataChar[6] == '1')
                        return -9;
                    break;
            }
            return 0;
        }

        /// <summary>
        /// Xprinter打印机状态判断。
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static int GetPrintStateCode_Xprinter(char[] dataChar, int checkType, bool blnCheckPaperOver)
        {
            // Check types 1 to 3 match the Gprinter routine exactly. Only check type 4 differs.
            switch (checkType)
            {
                case 1:
                    if (dataChar[3] == '1')
                        return -1;
                    break;
                case 2:
                    if (dataChar[2] == '1')
                        return -2;
                    if (dataChar[3] == '1')
                        return -3;
                    if (dataChar[5] == '1')
                        return -9;
                    if (dataChar[6] == '1')
                        return -5;
                    break;
                case 3:
                    if (dataChar[3] == '1')
                        return -6;
                    if (dataChar[5] == '1')
                        return -7;
                    if (dataChar[6] == '1')
                        return -8;
                    break;
                case 4:
                    // Both bits of each pair must be set: bits 2 and 3 give 2 (only with
                    // blnCheckPaperOver), and bits 5 and 6 give -9. For example, a status byte of
                    // 0x60 yields -9, while 0x20 alone yields 0.
                    if (blnCheckPaperOver && dataChar[2] == '1' && dataChar[3] == '1')
                        return 2;
                    if (dataChar[5] == '1' && dataChar[6] == '1')
                        return -9;
                    break;
            }
            return 0;
        }

        /// <summary>
        /// 新北洋打印机状态判断。
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static int GetPrintStateCode_SNBC(char[] dataChar, int checkType, bool blnCheckPaperOver)
        {
            // This routine differs from the Xprinter one in two places. Check type 1 tests bit 6
            // instead of bit 3, and check type 2 has no -9 test, so bit 5 is not looked at there.
            switch (checkType)
            {
                case 1:
                    if (dataChar[6] == '1')
                        return -1;
                    break;
                case 2:
                    if (dataChar[2] == '1')
                        return -2;
                    if (dataChar[3] == '1')
                        return -3;
                    if (dataChar[6] == '1')
                        return -5;
                    break;
                case 3:
                    if (dataChar[3] == '1')
                        return -6;
                    if (dataChar[5] == '1')
                        return -7;
                    if (dataChar[6] == '1')
                        return -8;
                    break;
                case 4:
                    // Check type 4 uses the same paired-bit rules as the Xprinter routine.
                    if (blnCheckPaperOver && dataChar[2] == '1' && dataChar[3] == '1')
                        return 2;
                    if (dataChar[5] == '1' && dataChar[6] == '1')
                        return -9;
                    break;
            }

            return 0;
        }

        /// <summary>
        ///  其他打印机状态判断。
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static int GetPrintStateCode_Other(char[] dataChar, int checkType, bool blnCheckPaperOver)
        {
            // Check type 2 maps bit 5 to -4, where the brand routines map it to -9 or ignore it.
            // This is the only path in the class that produces -4.
            switch (checkType)
            {
                case 1:
                    if (dataChar[3] == '1')
                        return -1;
                    break;
                case 2:
                    if (dataChar[2] == '1')
                        return -2;
                    if (dataChar[3] == '1')
                        return -3;
                    if (dataChar[5] == '1')
                        return -4;
                    if (dataChar[6] == '1')
                        return -5;
                    break;
                case 3:
                    if (dataChar[3] == '1')
                        return -6;
                    if (dataChar[5] == '1')
                        return -7;
                    if (dataChar[6] == '1')
                        return -8;
                    break;
                case 4:
                    if (blnCheckPaperOver && dataChar[2] == '1' && dataChar[3] == '1')
                        return 2;
                    if (dataChar[5] == '1' && dataChar[6] == '1')
                        return -9;
                    break;
            }

            return 0;
        }

        /// <summary>
        /// 以太网口获取打印机错误码转换
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int GetPrintStateCodeWithNet(byte[] data)
        {
            // The method needs at least four bytes and has no check type. Each byte is expanded
            // low bit first, as in GetPrintStateCode, and every test below runs in one fixed
            // priority order.
            bool itCanBack = false;
            char[] dataChar1 = Convert.ToString(data[0], 2).PadLeft(8, '0').ToCharArray();
            Array.Reverse(dataChar1);
            char[] dataChar2 = Convert.ToString(data[1], 2).PadLeft(8, '0').ToCharArray();
            Array.Reverse(dataChar2);
            char[] dataChar3 = Convert.ToString(data[2], 2).PadLeft(8, '0').ToCharArray();
            Array.Reverse(dataChar3);
            char[] dataChar4 = Convert.ToString(data[3], 2).PadLeft(8, '0').ToCharArray();
            Array.Reverse(dataChar4);

            #region 错误处理

            // Bit 3 of the first byte is only remembered here. It yields -1 at the end only when
            // no other condition has returned, so it has the lowest priority.
            if (dataChar1[3] == '1')
                itCanBack = true;

            if (dataChar1[5] == '1')
                return -2;
            if (dataChar1[6] == '1')
                return -3;

            if (dataChar2[3] == '1')
                return -6;
            if (dataChar2[5] == '1')
                return -7;
            if (dataChar2[6] == '1')
                return -8;

            // -9 needs bits 2 and 3 of the third byte, and 2 needs bits 0 and 1. For example, with
            // the first two bytes clear, a third byte of 0x03 gives 2, while 0x0F gives -9 because
            // that test comes first.
            if (dataChar3[2] == '1' && dataChar3[3] == '1')
                return -9;
            if (dataChar3[0] == '1' && dataChar3[1] == '1')
                return 2;

            if (itCanBack)
                return -1;
            #endregion

            return 0;
        }

        #endregion

        #region 指令转换
        /// <summary>
        /// 标签打印数据转换为打印指令
        /// </summary>
        /// <param name="lstData">需要打印的格式数据集合</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static byte[] Convert2LabelPrintBytes(List<KeyValuePair<string, LabelPrintItem>> lstData)
        {
            // The result is a text command stream: a LABEL_HEADER line, then one CRLF-terminated
            // line per item in list order, each turned into bytes by Ext.ToBytes.
            List<byte> lstBytes = new List<byte>();

            lstBytes.AddRange(Ext.ToBytes("LABEL_HEADER\r\n"));

            foreach (KeyValuePair<string, LabelPrintItem> pairValue in lstData)
            {
                string strPrintString = string.Empty;

                // Keys containing "<Barcode" become B39 lines at the item's X and Y, carrying the
                // tag's content. For example, <Barcode>A1</Barcode> at (10, 20) gives
                // B39,10,20,12,1,1,3,1,A1.
                if (pairValue.Key.Contains("<Barcode"))
                {
                    Match matarr = Regex.Match(pairValue.Key, "<Barcode>([^<]*)</Barcode>");
                    var strBarcode = matarr.Groups[1].Value;
                    strPrintString = string.Format("B39,{0},{1},12,1,1,3,1,{2}", pairValue.Value.X, pairValue.Value.Y, strBarcode);
                }
                else
                {
                    // The first multiplier field is 2 for DoubleWidth or DoubleHeightWidth, and
                    // the second is 2 for DoubleHeight or DoubleHeightWidth; otherwise each is 1.
                    // Double quotes become “ so the quoted text is not ended early. For example, a
                    // Normal key Size "L" at (0, 5) gives TEXT,0,5,1,1,1,"Size “L“".
                    strPrintString = string.Format("TEXT,{0},{1},1,{2},{3},\"{4}\"",
                        pairValue.Value.X, pairValue.Value.Y, (pairValue.Value.FontType == InstructFontType.DoubleWidth || pairValue.Value.FontType == InstructFontType.DoubleHeightWidth) ? "2" : "1", (pairValue.Value.FontType == InstructFontType.DoubleHeight || pairValue.Value.FontType == InstructFontType.DoubleHeightWidth) ? "2" : "1", pairValue.Key.Replace("\"", "“"));
                }
                lstBytes.AddRange(Ext.ToBytes(strPrintString + "\r\n"));
            }
            return lstBytes.ToArray();
        }
        #region 热敏打印机 指令转换

        /// <summary>
        /// 外设 Peripheral
        /// </summary>
        /// <param name="lstData"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static byte[] Convert2PrintBytes(List<KeyValuePair<string, PrintItem>> lstData)
        {
            // One byte stream is built. It starts with the initialize command once, then for each
            // item writes its font-size command, CmdNull, the bold command if FontBold, the
            // content, and CmdPrintNewLine when NewLine is set.
            List<byte> lstBytes = new List<byte>();
            lstBytes.AddRange(PrinterConstant.Instance.CmdInitPrinter_1);//初始化打开

            foreach (KeyValuePair<string, PrintItem> pairValue in lstData)
            {
                // The font-size command is written for every item from that item's own FontType.
                // Unknown values fall back to the normal-size command.
                switch (pairValue.Value.FontType)
                {
                    case InstructFontType.Normal: lstBytes.AddRange(PrinterConstant.Instance.CmdFontSizeNormal); break;
                    case InstructFontType.DoubleHeight: lstBytes.AddRange(PrinterConstant.Instance.CmdFontSizeDoubleHeight); break;
                    case InstructFontType.DoubleWidth: lstBytes.AddRange(PrinterConstant.Instance.CmdFontSizeDoubleWidth); break;
                    case InstructFontType.DoubleHeightWidth: lstBytes.AddRange(PrinterConstant.Instance.CmdFontSizeDoubleHeightWidth); break;
                    default: lstBytes.AddRange(PrinterConstant.Instance.CmdFontSizeNormal); break;
                }

                lstBytes.AddRange(PrinterConstant.Instance.CmdNull);

                if(pairValue.Value.FontBold)
                    lstBytes.AddRange(PrinterConstant.Instance.CmdFontSizeBold);
                // Barcode keys are sent as a fixed height, text-position and scale setup, then the
                // barcode command. Its length byte counts the barcode characters plus the two
                // bytes 0x7B 0x42 sent before them, so A123 gives a length of 6.
                if (pairValue.Key.Contains("<Barcode"))
                {
                    Match matarr = Regex.Match(pairValue.Key, "<Barcode>([^<]*)</Barcode>");
                    var strBarcode = matarr.Groups[1].Value;
                    lstBytes.AddRange(PrinterConstant.Instance.GetArray(3, new byte[] { 0x1D, 0x68, 0x64 }));  //条码高度
                    lstBytes.AddRange(PrinterConstant.Instance.GetArray(3, new byte[] { 0x1D, 0x48, 0x32 }));  //条码文字位置
                    lstBytes.AddRange(PrinterConstant.Instance.GetArray(3, new byte[] { 0x1D, 0x77, 0x02 }));  //条码缩放
                    lstBytes.AddRange(PrinterConstant.Instance.GetArray(6, new byte[] { 0x1d, 0x6b, 0x49, (byte)(strBarcode.Length + 2), 0x7B, 0x42 }));  //条码类型及长度
                    // Each character is narrowed to its low byte by the (byte) cast, so only
                    // single-byte characters arrive unchanged.
                    foreach (var aChar in strBarcode.ToCharArray())
                        lstBytes.Add((byte)aChar);
                }
                else
                {
                    // Plain keys are sent as their Ext.ToBytes form. When a key comes from
                    // GetPrintKeyValue, it already carries the padding or line breaks added by the
                    // formatter.
                    lstBytes.AddRange(Ext.ToBytes(pairValue.Key));
                }
                if (pairValue.Value.NewLine)
                {
                    lstBytes.AddRange(PrinterConstant.Instance.CmdPrintNewLine);
                }
            }
            return lstBytes.ToArray();
        }

        /// <summary>
        /// 外设 Peripheral
        /// 切纸定义
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static byte[] GetCutPaperTypeBytes(PrinterCuttingType type)
        {
            // Unrecognised values fall back to the no-cut bytes, the same as NotCutting.
            switch (type)
            {
                case PrinterCuttingType.NotCutting:
                    return PrinterConstant.Instance.CmdCutPaperNot;
                case PrinterCuttingType.HalfCutting:
                    return PrinterConstant.Instance.CmdCutPaperHalf;
                case PrinterCuttingType.AllCutting:
                    return PrinterConstant.Instance.CmdCutPaperAll;
                default:
                    return PrinterConstant.Instance.CmdCutPaperNot;
            }
        }

        /// <summary>
        /// 外设 Peripheral
        /// </summary>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static KeyValuePair<string, PrintItem> GetPrintKeyValue(string strValue, PrinterType type, int itemWidth = 40, InstructFontType fontType = InstructFontType.Normal
            , string sFontName = "宋体", int sFontSize = 10, PrintFontColor FontColor = PrintFontColor.BlackFont, bool NewLine = true
            , bool blnBold = false, AlignmentType sAlignment = AlignmentType.Left, SuperLongSubType sOverFlag = SuperLongSubType.Not)
        {
            // Null or empty values print as 无, so the row always has text. The text is then fitted
            // to itemWidth columns by PrintFormat.GetPrintStrFormat, using the given alignment and
            // overflow mode.
            if (string.IsNullOrEmpty(strValue))
                strValue = "无";
            string strPrintString = PrintFormat.GetPrintStrFormat(strValue, type, itemWidth, sAlignment, sOverFlag);
            // The formatted string becomes the key and the styling goes into the PrintItem value,
            // which is the pair shape Convert2PrintBytes reads.
            return new KeyValuePair<string, PrintItem>(strPrintString,
                new PrintItem()
                {
                    FontBold = blnBold,
                    DriveFontColor = PrintFontColor.BlackFont,
                    DriveFontSize = sFontSize,
                    FontType = fontType,
                    NewLine = NewLine,
                    DriveFontFamily = sFontName,
                    Type = type
                });

        }
        /// <summary>
        /// 外设 Peripheral
        /// 根据纸张宽度与字体计算每行可容纳的字符宽度。
        /// </summary>
        /// <param name="paperWidth">纸张宽度</param>
        /// <param name="type">打印类型</param>
        /// <param name="blnBold">是否加粗</param>
        /// <param name="FontType">字体大小</param>
        /// <param name="sFontType">字体</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int GetWidth(int paperWidth, PrinterType type, bool blnBold, int FontType, string sFontType = "宋体")
        {
            // The method starts from a base column count for the paper width: 58 gives 32 for
            // Instruct and 30 otherwise, 76 gives 40, and 80 gives 48 or 42. Other widths are
            // divided by a factor; for example, 100 gives 56 for Instruct and 53 otherwise.
            float itemValue;
            if (paperWidth == 58)
                itemValue = type == PrinterType.Instruct ? 32f : 30f;
            else if (paperWidth == 76)
                itemValue = 40f;
            else if (paperWidth == 80)
                itemValue = type == PrinterType.Instruct ? 48f : 42f;
            else
                itemValue = (float)Convert.ToInt32(paperWidth / (type == PrinterType.Instruct ? 1.7857142857142858 : 1.8867924528301887));

            // The base count is turned into a total width by multiplying it by the measured width
            // of one 宋 glyph in 宋体 10 pt. Dividing later by the width of that glyph in the
            // requested style cancels screen DPI. For example, 80, Instruct, Normal, not bold
            // gives 48 × w / w = 48.
            Graphics original = Graphics.FromHwnd(IntPtr.Zero);
            SizeF sizef = original.MeasureString("宋", new Font("宋体", 10f, FontStyle.Regular), 100, StringFormat.GenericTypographic);
            itemValue = sizef.Width * itemValue;

            SizeF size;
            if (type == PrinterType.Instruct)
            {
                // For Instruct output only bold and FontType change the divisor. DoubleWidth and
                // DoubleHeightWidth double the glyph width and halve the count, so 48 becomes 24.
                // The height changes have no effect because only Width is used.
                size = original.MeasureString("宋", new Font("宋体", 10f, blnBold ? FontStyle.Bold : FontStyle.Regular), 100, StringFormat.GenericTypographic);

                switch ((InstructFontType)FontType)
                {
                    case InstructFontType.DoubleHeight:
                        size = new SizeF(size.Width, size.Height * 2.0f + 5f);
                        break;
                    case InstructFontType.DoubleWidth:
                        size = new SizeF(size.Width * 2.0f, size.Height + 5f);
                        break;
                    case InstructFontType.DoubleHeightWidth:
                        size = new SizeF(size.Width * 2.0f, size.Height * 2.0f + 5.0f);
                        break;
                    default:
                        size = new SizeF(size.Width, size.Height + 5f);
                        break;
                }
            }
            else
            {
                // For other output, the FontType integer is used as the point size of sFontType,
                // so larger sizes give fewer columns. For example, an 80 paper at 20 pt 宋体 gives
                // about 42 × w10 / w20, roughly 21.
                size = original.MeasureString("宋", new Font(sFontType, FontType, blnBold ? FontStyle.Bold : FontStyle.Regular), 100, StringFormat.GenericTypographic);
            }

            // Convert.ToInt32 rounds to the nearest integer, with halves going to even, rather
            // than truncating.
            return Convert.ToInt32(itemValue / size.Width);
        }

        /// <summary>
        /// 外设 Peripheral
        /// </summary>
        /// <param name="strPrint">打印内容</param>
        /// <param name="formatType">打印类型</param>
        /// <param name="ItemWidth">子项宽度</param>
        /// <param name="alignment">对齐方式</param>
        /// <param name="subType">超长裁切方式</param>
        /// <returns>格式化后的字符串</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string GetPrintStrFormat(string strPrint, PrinterType formatType, int ItemWidth, AlignmentType alignment = AlignmentType.Left, SuperLongSubType subType = SuperLongSubType.Not)
        {
            // strReturn collects the extra leading lines made in NewLine mode and stays empty in
            // every other case.
            string strReturn = string.Empty;
            // Length is measured with LengthEx. Only text longer than ItemWidth is changed by
            // subType, and SuperLongSubType.Not leaves it as it is.
            int strPrintLength = strPrint.LengthEx();
            if (strPrintLength > ItemWidth)  //数据长度大于宽度，进行数据截取
            {
                switch (subType)
                {
                    case SuperLongSubType.Left:
                        strPrint = strPrint.CutSubStringLeft(ItemWidth);
                        break;
                    // NewLine mode keeps every piece from SplitPadString except the last as a
                    // CRLF-terminated line in strReturn. The last piece continues through
                    // alignment and padding as the final line.
                    case SuperLongSubType.NewLine: //自动换行
                        var splitString = strPrint.SplitPadString(ItemWidth);
                        for (int i = 0; i < splitString.Count; i++)
                        {
                            if (i != splitString.Count - 1)
                                strReturn += splitString[i] + "\r\n";
                            else
                                strPrint = splitString[i];
                        }
                        break;
                    case SuperLongSubType.Right:
                        strPrint = strPrint.CutSubStringRight(ItemWidth);
                        break;
                }
            }
            // Text that is still longer than ItemWidth, as with SuperLongSubType.Not, is returned
            // after any earlier lines, without alignment or padding.
            if (strPrint.LengthEx() > ItemWidth)
                return strReturn + strPrint;

            // Left alignment has no case here. Right and Middle first reshape the text with
            // PadLeftEx or SetStrCenter, and every alignment then ends with PadRightEx to
            // ItemWidth.
            switch (alignment)
            {
                case AlignmentType.Right:  //右对齐
                    strPrint = strPrint.PadLeftEx(ItemWidth, ' ');
                    break;
                case AlignmentType.Middle:  //中间对齐
                    strPrint = strPrint.SetStrCenter(ItemWidth);
                    break;
            }
            strPrint = strPrint.PadRightEx(ItemWidth, ' ');

            return strReturn + strPrint;
        }
        #endregion

        #endregion
    }
}
