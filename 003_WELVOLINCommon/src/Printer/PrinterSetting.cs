/*
 * Printer settings as enums, each member carrying a Description attribute with its Chinese display
 * text, readable through System.ComponentModel. They cover brand, connection, print mode, cutter,
 * network port, font size, alignment, colour and handling of overlong text. Apart from the port
 * enum, members use distinct single bits (1, 2, 4, 8 and so on), though no enum here is marked
 * Flags.
 */
using System.ComponentModel;

namespace WELVOLIN.Common.Printer
{
    /// <summary>
    /// 打印机品牌
    /// </summary>
    public enum PrinterBrand
    {
        /// <summary>
        /// Brand values run 0x001 to 0x010 with Other at 0x200, so each member has exactly one bit
        /// set and the bits 0x020 to 0x100 are unused.
        /// </summary>
        [Description("佳博")]
        Gprinter = 0x001,
        [Description("中崎")]
        Zonerich = 0x002,
        [Description("芯烨")]
        Xprinter = 0x004,
        [Description("北洋")]
        SNBC = 0x008,
        [Description("思普瑞特")]
        SPRT = 0x010,
        [Description("其他")]
        Other = 0x200
    }

    /// <summary>
    /// 打印机通信类型
    /// </summary>
    public enum PrinterComType
    {
        /// <summary>
        /// Each connection type is one bit: 1 network, 2 USB, 4 serial, 8 driver.
        /// </summary>
        [Description("网口")]
        NetPrint = 0x001,
        [Description("U口")]
        UsbPrint = 0x002,
        [Description("串口")]
        SerialPrint = 0x004,
        [Description("驱动")]
        DriverPrint = 0x008,
    }

    /// <summary>
    /// 打印类型
    /// </summary>
    public enum PrinterType
    {
        [Description("指令")]
        Instruct = 0x001,
        [Description("驱动")]
        Drive = 0x002,
        [Description("Usb发卡器")]
        UsbControl = 0x004
    }

    /// <summary>
    /// 打印机切刀方式
    /// </summary>
    public enum PrinterCuttingType
    {
        [Description("不切")]
        NotCutting = 0x001,
        [Description("半切")]
        HalfCutting = 0x002,
        [Description("全切")]
        AllCutting = 0x004
    }

    /// <summary>
    /// 打印机网口通信端口
    /// </summary>
    public enum PrinterWithNetPort
    {
        /// <summary>
        /// Unlike the other enums here, member values are the port numbers themselves, so casting
        /// Port_9100 to int gives 9100 directly.
        /// </summary>
        [Description("4000")]
        Port_4000 = 4000,
        [Description("91000")]
        Port_9100 = 9100
    }

    /// <summary>
    /// 打印字体倍数
    /// </summary>
    public enum InstructFontType
    {
        /// <summary>
        /// These are four separate size modes. DoubleHeightWidth is its own bit 0x008, not
        /// DoubleHeight | DoubleWidth, which would be 0x006.
        /// </summary>
        [Description("正常")]
        Normal = 0x001,
        [Description("倍高")]
        DoubleHeight = 0x002,
        [Description("倍宽")]
        DoubleWidth = 0x004,
        [Description("倍高倍宽")]
        DoubleHeightWidth = 0x008
    }

    /// <summary>
    /// 对齐方式
    /// </summary>
    public enum AlignmentType
    {
        [Description("左对齐")]
        Left = 0x001,
        [Description("右对齐")]
        Right = 0x002,
        [Description("中间对齐")]
        Middle = 0x004
    }

    /// <summary>
    /// 打印字体颜色
    /// </summary>
    public enum PrintFontColor
    {
        [Description("黑色")]
        BlackFont = 0x001,
        [Description("红色")]
        RedFont = 0x002
    }

    /// <summary>
    /// 超长数据处理
    /// </summary>
    public enum SuperLongSubType
    {
        /// <summary>
        /// This chooses what happens to text longer than its field: leave it, cut from the left,
        /// cut from the right, or wrap onto a new line.
        /// </summary>
        [Description("不处理")]
        Not = 0x001,
        [Description("左侧截断")]
        Left = 0x002,
        [Description("右侧截断")]
        Right = 0x004,
        [Description("换行")]
        NewLine = 0x008
    }
}
