using System.Collections.Generic;
namespace WELVOLIN.POS.Helpers
{
    /// <summary>
    /// 订单实体
    /// </summary>
    public class API_Order
    {
        /// <summary>
        /// {StringLength(50)} 所属商家
        /// </summary>
        public string ownerId { get; set; }
        /// <summary>
        /// {StringLength(50)} 订单号
        /// </summary>
        public string no { get; set; }
        /// <summary>
        /// {StringLength(20)} 用户支付方式PAYTYPE U0没有支付，U_WECHAT微信支付 U_ALIPAY支付宝支付 U_ICBCPAY工行e支付
        /// </summary>
        public string moneyChannel { get; set; }
        /// <summary>
        /// 订单金额（精确到2位小数）
        /// </summary>
        public decimal money { get; set; }
        /// <summary>
        /// 订单来源：1、安卓手机 2、安卓平板 3、windows系统 4、mac os系统 5、ios系统 6、苹果手机 7、苹果平板
        /// </summary>
        public int source { get; set; }
        /// <summary>
        /// 实际支付金额
        /// </summary>
        public decimal moneyPay { get; set; }
        /// <summary>
        /// 实际收入金额
        /// </summary>
        public decimal moneyRealIncome { get; set; }
        /// <summary>
        /// 订单找零
        /// </summary>
        public decimal moneyChange { get; set; }

        /// <summary>
        /// 支付渠道
        /// </summary>
        public string channelPay { get; set; }

        /// <summary>
        /// 订单支付时间
        /// </summary>
        public string payTime { get; set; }
        /// <summary>
        /// 订单状态 0待付款 1已完成
        /// </summary>
        public int status { get; set; }
        /// <summary>
        /// 操作员
        /// </summary>
        public string settlementer { get; set; }
        /// <summary>
        /// 商品
        /// </summary>
        public List<API_OrderGoods> goodsId { get; set; }
        /// <summary>
        /// {StringLength(50)} 订单vip
        /// </summary>
        public string vip { get; set; }
        /// <summary>
        /// {StringLength(50)} 客户编码
        /// </summary>
        public string original { get; set; }
        /// <summary>
        /// 会员手机号
        /// </summary>
        public string memberPhone { get; set; }

        /// <summary>
        /// 订单支付
        /// </summary>
        public List<API_OrderPay> payList { get; set; }

    }

    /// <summary>
    /// 订单商品
    /// </summary>
    public class API_OrderGoods
    {
        /// <summary>
        /// {StringLength(50)} 商品id
        /// </summary>
        public string goodsId { get; set; }

        /// <summary>
        /// 订单商品在购物车上的index
        /// </summary>
        public long goodsIndex { get; set; }

        /// <summary>
        /// 商品数量 默认为1 精确为0.001kg
        /// </summary>
        public decimal goodsNum { get; set; }

        /// <summary>
        /// 商品单价
        /// </summary>
        public decimal goodsPrice { get; set; }

        /// <summary>
        /// 商品原单价
        /// </summary>
        public decimal goodsOldPrice { get; set; }

        /// <summary>
        /// {StringLength(50)} 名称
        /// </summary>
        public string goodsName { get; set; }

        /// <summary>
        /// 商品图片路径
        /// </summary>
        public string goodsPic { get; set; }

        /// <summary>
        /// 规格
        /// </summary>
        public string goodsSpec { get; set; }

        /// <summary>
        /// 单位
        /// </summary>

        public string goodsUnit { get; set; }
        /// <summary>
        /// 商品实际总价
        /// </summary>
        public decimal goodsTotalPrice { get; set; }

    }

    /// <summary>
    /// 订单支付
    /// </summary>
    public class API_OrderPay
    {
        /// <summary>
        /// {StringLength(50)} 订单支付编号
        /// </summary>
        public string sn { get; set; }
        /// <summary>
        /// 订单支付方式{UsePay}PAYTYPE U0没有支付，U_WECHAT微信支付 U_ALIPAY支付宝支付 U_ICBCPAY工行e支付
        /// </summary>
        public int moneyChannel { get; set; }
        /// <summary>
        /// 订单支付金额（精确到2位小数）
        /// </summary>
        public decimal money { get; set; }
        /// <summary>
        /// 订单支付时间
        /// </summary>
        public string payTime { get; set; }
    }
}
