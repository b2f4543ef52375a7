using System;

namespace WELVOLIN.Common.Printer
{
    /// <summary>
    /// 打印项目
    /// </summary>
    public class PrintItem
    {
        #region 属性
        /// <summary>
        /// 项目类型
        /// </summary>
        public PrinterType Type { get; set; }

        /// <summary>
        /// 项目字体格式
        /// </summary>
        public InstructFontType FontType { get; set; }

        /// <summary>
        /// 项目是否换行
        /// </summary>
        public bool NewLine { get; set; }

        /// <summary>
        /// 是否粗体
        /// </summary>
        public bool FontBold { get; set; }

        /// <summary>
        /// 驱动打印使用的字体
        /// </summary>
        public string DriveFontFamily { get; set; }

        /// <summary>
        /// 驱动打印使用的字体大小
        /// </summary>
        public int DriveFontSize { get; set; }

        /// <summary>
        /// 打印的字体颜色
        /// </summary>
        public PrintFontColor DriveFontColor { get; set; }
        #endregion
    }
}
