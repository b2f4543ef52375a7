namespace WELVOLIN.Common.CustomerDispiay
{
    /// <summary>
    /// Numeric values are what callers pass for each display mode; Clear is zero, so a default
    /// value blanks the display.
    /// </summary>
    public enum CustomerDispiayType
    {
        /// <summary>
        /// 清屏
        /// </summary>
        Clear = 0,
        /// <summary>
        /// 商品价格
        /// </summary>
        Price = 1,
        /// <summary>
        /// 应收总计
        /// </summary>
        Total = 2,
        /// <summary>
        /// 实收
        /// </summary>
        Recive = 3,
        /// <summary>
        /// 找零
        /// </summary>
        Change = 4,
        收款 = Recive,
        找零 = Change
    }
}
