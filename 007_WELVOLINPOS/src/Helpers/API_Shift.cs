namespace WELVOLIN.POS.Helpers
{
    /// <summary>
    /// 交班记录类
    /// </summary>
    public class API_Shift
    {
        /// <summary>
        /// 编号
        /// </summary>
        public string id { get; set; }
        /// <summary>
        /// 业务员ID
        /// </summary>
        public string ownerId { get; set; }
        /// <summary>
        /// 业务员电话
        /// </summary>
        public string phone { get; set; }
        /// <summary>
        /// 业务员姓名
        /// </summary>
        public string name { get; set; }
        /// <summary>
        /// 设备号
        /// </summary>
        public string deviceId { get; set; }
        /// <summary>
        /// 交班开始时间
        /// </summary>
        public string startTime { get; set; }
        /// <summary>
        /// 交班结束时间
        /// </summary>
        public string endTime { get; set; }
        /// <summary>
        /// 订单数量
        /// </summary>
        public int orderNum { get; set; }
        /// <summary>
        /// 退单数量
        /// </summary>
        public int orderRefundNum { get; set; }
        /// <summary>
        /// 换货数量
        /// </summary>
        public int orderReturnNum { get; set; }
        /// <summary>
        /// 总金额
        /// </summary>
        public decimal allMoney { get; set; }
        /// <summary>
        /// 订单金额
        /// </summary>
        public decimal orderMoney { get; set; }
        /// <summary>
        /// 会员充值
        /// </summary>
        public decimal memberRecharge { get; set; }
        /// <summary>
        /// 退单金额
        /// </summary>
        public decimal orderRefundMoney { get; set; }
        /// <summary>
        /// 换货金额
        /// </summary>
        public decimal orderReturnMoney { get; set; }
        /// <summary>
        /// 微信支付
        /// </summary>
        public decimal wxPay { get; set; }
        /// <summary>
        /// 支付宝支付
        /// </summary>
        public decimal aliPay { get; set; }
        /// <summary>
        /// 银联支付
        /// </summary>
        public decimal unionPay { get; set; }
        /// <summary>
        /// 现金支付
        /// </summary>
        public decimal moneyPay { get; set; }
        /// <summary>
        /// 会员支付
        /// </summary>
        public decimal memberPay { get; set; }
        /// <summary>
        /// 微信支付
        /// </summary>
        public int wxPayNum { get; set; }
        /// <summary>
        /// 支付宝支付
        /// </summary>
        public int aliPayNum { get; set; }
        /// <summary>
        /// 银联支付
        /// </summary>
        public int unionPayNum { get; set; }
        /// <summary>
        /// 现金支付
        /// </summary>
        public int moneyPayNum { get; set; }
        /// <summary>
        /// 会员支付
        /// </summary>
        public int memberPayNum { get; set; }
        /// <summary>
        /// 现金实收
        /// </summary>
        public decimal moneyRealIncome { get; set; }
        /// <summary>
        /// 现金找零
        /// </summary>
        public decimal oddChangeMoney { get; set; }
        /// <summary>
        /// 首单时间
        /// </summary>
        public string firstOrderTime { get; set; }
        /// <summary>
        /// 末单时间
        /// </summary>
        public string lastOrderTime { get; set; }
        /// <summary>
        /// 使用优惠券抹零金额
        /// </summary>
        public decimal odd_change_money_none { get; set; }
    }
}
