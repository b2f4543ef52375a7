/*
 * Holds one shared set of printer command byte sequences. The private constructor builds each
 * sequence once, and the read-only properties of the Instance singleton expose them. Every
 * property is filled by GetArray, which copies the given bytes into a zero-filled array of the
 * requested length, so a length larger than the byte list leaves trailing zeros. The setters are
 * private, so nothing outside the class can replace a command after construction.
 */
namespace WELVOLIN.Common.Printer
{
    /// <summary>
    /// 打印机指令（字节编码）
    /// </summary>
    public class PrinterConstant
    {
        /// <summary>
        /// Created by the static initializer before Instance is first read, so the constructor runs
        /// once and every property is already filled when read.
        /// </summary>
        static PrinterConstant intance = new PrinterConstant();

        /// <summary>
        /// Always returns the same object, so every caller receives the same array references, and
        /// writing into one of them changes that command for every later user.
        /// </summary>
        public static PrinterConstant Instance
        {
            get
            {
                return intance;
            }
        }

        #region 打印机指令
        /// <summary>
        /// 打印机初始化
        /// </summary>
        public byte[] CmdInitPrinter { get; private set; }
        /// <summary>
        /// 新版启动打印方式
        /// </summary>
        public byte[] CmdInitPrinter_1 { get; private set; }
        /// <summary>
        /// 左对齐
        /// </summary>
        public byte[] CmdAlignLeft { get; private set; }
        /// <summary>
        /// 居中
        /// </summary>
        public byte[] CmdAlignMiddle { get; private set; }
        /// <summary>
        /// 右对齐
        /// </summary>
        public byte[] CmdAlignRight { get; private set; }
        /// <summary>
        /// 设置打印文字大小-正常
        /// </summary>
        public byte[] CmdFontSizeNormal { get; private set; }
        /// <summary>
        /// 设置打印文字大小-倍高
        /// </summary>
        public byte[] CmdFontSizeDoubleHeight { get; private set; }
        /// <summary>
        /// 设置打印文字大小-倍宽
        /// </summary>
        public byte[] CmdFontSizeDoubleWidth { get; private set; }
        /// <summary>
        /// 设置打印文字大小-倍宽倍高
        /// </summary>
        public byte[] CmdFontSizeDoubleHeightWidth { get; private set; }
        /// <summary>
        /// 设置打印文字大小-加粗
        /// </summary>
        public byte[] CmdFontSizeBold { get; private set; }
        /// <summary>
        /// 设置打印文字大小-取消加粗
        /// </summary>
        public byte[] CmdFontSizeCancelBold { get; private set; }
        /// <summary>
        /// 打印任意行
        /// </summary>
        public byte[] CmdPrintBlandLine { get; private set; }
        /// <summary>
        /// 换行
        /// </summary>
        public byte[] CmdPrintNewLine { get; private set; }
        /// <summary>
        /// 设置左边距
        /// </summary>
        public byte[] CmdLeftMargin { get; private set; }
        /// <summary>
        /// 空指令
        /// </summary>
        public byte[] CmdNull { get; private set; }
        /// <summary>
        /// 设置行高-正常
        /// </summary>
        public byte[] CmdRowHeightNormal { get; private set; }
        /// <summary>
        /// 设置行高-倍高
        /// </summary>
        public byte[] CmdRowHeightDouble { get; private set; }
        /// <summary>
        /// 设置行高-四倍
        /// </summary>
        public byte[] CmdRowHeightFourfold { get; private set; }

        /// <summary>
        /// 切纸指令-不切纸
        /// </summary>
        public byte[] CmdCutPaperNot { get; private set; }
        /// <summary>
        /// 切纸指令-半切
        /// </summary>
        public byte[] CmdCutPaperHalf { get; private set; }
        /// <summary>
        /// 切纸指令-全切
        /// </summary>
        public byte[] CmdCutPaperAll { get; private set; }
        /// <summary>
        /// 查询打印机状态-方法1
        /// </summary>
        public byte[] CmdCheckPrinterState1 { get; private set; }
        /// <summary>
        /// 查询打印机状态-方法2
        /// </summary>
        public byte[] CmdCheckPrinterState2 { get; private set; }
        /// <summary>
        /// 查询打印机状态-方法3
        /// </summary>
        public byte[] CmdCheckPrinterState3 { get; private set; }
        /// <summary>
        /// 查询打印机状态-方法4
        /// </summary>
        public byte[] CmdCheckPrinterState4 { get; private set; }
        /// <summary>
        /// 查询打印机状态-自动报告状态
        /// </summary>
        public byte[] CmdCheckNetPrinterCode { get; private set; }

        #endregion

        /// <summary>
        /// Private, so the only instance is the one held in intance. Where fewer bytes are given
        /// than the length, the rest stay zero: CmdLeftMargin becomes {0x1D, 0x4C, 0x00, 0x00},
        /// while CmdCutPaperNot and CmdNull are empty arrays.
        /// </summary>
        private PrinterConstant()
        {
            // 打印机初始化
            CmdInitPrinter = GetArray(2, 0x1B, 0x40);
            // Ten bytes are listed for length 10, so there is no padding; it starts with the same
            // two bytes as CmdInitPrinter and appends more after them.
            CmdInitPrinter_1 = GetArray(10, 0x1B, 0x40, 0x1B, 0x21, 0x01, 0x1C, 0x26, 0x1C, 0x21, 0x01);

            // 对齐方式
            CmdAlignLeft = GetArray(3, 0x1B, 0x61, 0x00);
            // The three alignment commands differ only in their last byte.
            CmdAlignMiddle = GetArray(3, 0x1B, 0x61, 0x01);
            CmdAlignRight = GetArray(3, 0x1B, 0x61, 0x02);
            // 打印文本类型
            CmdFontSizeNormal = GetArray(6, 0x1B, 0x21, 0x00, 0x1C, 0x21, 0x00);
            // The size commands share one six-byte shape and change only the third and sixth
            // bytes.
            CmdFontSizeDoubleHeight = GetArray(6, 0x1B, 0x21, 0x10, 0x1C, 0x21, 0x08);
            CmdFontSizeDoubleWidth = GetArray(6, 0x1B, 0x21, 0x20, 0x1C, 0x21, 0x04);
            // Its variable bytes combine those of the two previous lines: 0x10 | 0x20 = 0x30 and
            // 0x08 | 0x04 = 0x0C.
            CmdFontSizeDoubleHeightWidth = GetArray(6, 0x1B, 0x21, 0x30, 0x1C, 0x21, 0x0C);
            CmdFontSizeBold = GetArray(3, 0x1B, 0x21, 0x08);
            // Only three bytes, identical to the first half of CmdFontSizeNormal.
            CmdFontSizeCancelBold = GetArray(3, 0x1B, 0x21, 0x00);
            // 打印换行
            CmdPrintBlandLine = GetArray(3, 0x1b, 0x64, 0x06);
            CmdPrintNewLine = GetArray(2, 0x0A, 0x0D);
            // 设置左边距
            CmdLeftMargin = GetArray(4, 0x1D, 0x4C);
            // 设置行距
            CmdRowHeightNormal = GetArray(2, 0x1b, 0x32);
            CmdRowHeightDouble = GetArray(3, 0x1b, 0x33, 0x3C);
            CmdRowHeightFourfold = GetArray(3, 0x1b, 0x33, 0x6E);
            // 切纸
            CmdCutPaperNot = GetArray(0);
            // Half and full cut differ only in the third byte.
            CmdCutPaperHalf = GetArray(4, 0X1D, 0X56, 0X42, 0X01);
            CmdCutPaperAll = GetArray(4, 0X1D, 0X56, 0X41, 0X01);
            // 查询打印机状态
            CmdCheckPrinterState1 = GetArray(3, 0x10, 0x04, 0x01);
            // The four status queries share their first two bytes and differ only in the last one,
            // 0x01 to 0x04.
            CmdCheckPrinterState2 = GetArray(3, 0x10, 0x04, 0x02);
            CmdCheckPrinterState3 = GetArray(3, 0x10, 0x04, 0x03);
            CmdCheckPrinterState4 = GetArray(3, 0x10, 0x04, 0x04);
            // 自动报告状态
            CmdCheckNetPrinterCode = GetArray(2, 0x1B, 0x76);
            // 空指令
            CmdNull = GetArray(0);
        }

        /// <summary>
        /// 移动指令长度；ToStart 为 ESC @（回到起始状态）
        /// </summary>
        public static class MoveType { public const int ToStart = 2; }

        /// <summary>
        /// 转成需要传递的字节数组
        /// </summary>
        /// <param name="intLength">数组长度</param>
        /// <param name="intBytes">数组中的值</param>
        /// <returns></returns>
        public byte[] GetArray(int intLength, params byte[] intBytes)
        {
            // The array starts all zero, which supplies the padding; a negative intLength throws
            // here.
            byte[] intSendCommands = new byte[intLength];
            // intBytes is null only when null is passed explicitly; GetArray(0) with no bytes gets
            // an empty array, and the loop below then copies nothing.
            if (intBytes == null)
            {
                return intSendCommands;
            }
            // Bounded by intBytes.Length, not intLength: GetArray(4, 0x1D, 0x4C) copies two bytes
            // and returns {0x1D, 0x4C, 0x00, 0x00}, while passing more bytes than intLength throws
            // IndexOutOfRangeException.
            for (var m = 0; m < intBytes.Length; m++)
            {
                intSendCommands[m] = intBytes[m];
            }
            // A new array is returned on every call, so the properties filled in the constructor
            // never share storage with each other.
            return intSendCommands;
        }
    }
}
