/*
 * Declares the event delegate types the POS raises for order and payment changes, a Win32 time
 * structure, and the shape of one goods line in a delivery order.
 */
using System;
using System.Runtime.InteropServices;
using WELVOLIN.Models;

namespace WELVOLIN.POS.Helpers
{
    /// <summary>
    /// 当前订单发生变化（客显屏订阅）
    /// </summary>
    public delegate void OrderChangedEventHandler(WELVOLIN_Order order);

    /// <summary>
    /// 订单支付金额发生变化：应收、已付、找零
    /// </summary>
    public delegate void OrderPayChangedEventHandler(decimal decDaiShou, decimal decPay, decimal decZhaoLing);

    /// <summary>
    /// Kernel32 SetLocalTime 的时间结构
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SYSTEMTIME
    {
        /// <summary>
        /// Fields are ushort and declared in this order with sequential layout so the struct
        /// matches the Win32 SYSTEMTIME memory layout.
        /// </summary>
        public ushort wYear;
        public ushort wMonth;
        public ushort wDayOfWeek;
        public ushort wDay;
        public ushort wHour;
        public ushort wMinute;
        public ushort wSecond;
        public ushort wMilliseconds;

        public void FromDateTime(DateTime dt)
        {
            wYear = (ushort)dt.Year;
            wMonth = (ushort)dt.Month;
            // DayOfWeek numbers Sunday as 0, the same numbering SYSTEMTIME uses, so the cast needs
            // no mapping.
            wDayOfWeek = (ushort)dt.DayOfWeek;
            wDay = (ushort)dt.Day;
            wHour = (ushort)dt.Hour;
            wMinute = (ushort)dt.Minute;
            wSecond = (ushort)dt.Second;
            wMilliseconds = (ushort)dt.Millisecond;
        }
    }

    /// <summary>
    /// 外卖订单商品（API_WOrderData.goods 的元素）
    /// </summary>
    public class API_WOrderGoods
    {
        public string goodsGuid { get; set; }
        public string goodsName { get; set; }
        public string goodsBarcode { get; set; }
        /// <summary>
        /// Quantity is decimal so fractional amounts, such as weighed goods, are kept.
        /// </summary>
        public decimal goodsNum { get; set; }
        public string goodsCode { get; set; }
        /// <summary>The line's amount (price × quantity) as the order holds it.</summary>
        public decimal totalPrice { get; set; }
    }
}
