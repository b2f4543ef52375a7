/*
 * Fixed Chinese message texts for empty data and for failed order, order-detail and payment saves.
 */
namespace WELVOLIN.Utils
{
    /// <summary>
    /// 界面提示文本
    /// </summary>
    public static class UIConfig
    {
        public const string DataEmpty = "数据为空";
        public const string OrderFailForOper = "订单保存失败";
        public const string OrderFailForDetailOper = "订单明细保存失败";
        public const string OrderFailForPayOper = "订单支付记录保存失败";
    }
}
