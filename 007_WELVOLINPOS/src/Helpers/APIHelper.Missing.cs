using System;

namespace WELVOLIN.POS.Helpers
{
    /// <summary>
    /// Members of APIHelper that its callers use and the first commit lacks.
    /// </summary>
    public partial class APIHelper
    {
        /// <summary>The attribute that names an API entity, and the text around the name in its ToString().</summary>
        public static readonly Type API_NAME_ATTR = typeof(System.ComponentModel.DescriptionAttribute);
        public const string API_NAME_ATTR_CONST = "";
        public const string API_NAME_ATTR_COVEY = "";

        /// <summary>
        /// 服务器时间：云端接口没有取时间的地址，用本机时间
        /// </summary>
        public static DateTime GetDateTime()
        {
            return DateTime.Now;
        }
    }
}

namespace WELVOLIN.POS.Helpers
{
    public partial class APIHelper
    {
        /// <summary>云端是否连通</summary>
        public static bool Connected
        {
            get { return TestNet() > 0; }
        }

        /// <summary>上传订单（= UpdateOrder）</summary>
        public static API_BaseEntity AddOrder(WELVOLIN.Models.WELVOLIN_Order order)
        {
            return UpdateOrder(order);
        }

        /// <summary>撤销扫码支付（= ClosePay，POST closeOrder）</summary>
        public static API_PayEntity CancelPay(string order, string sn)
        {
            return ClosePay(order, sn);
        }
    }

    /// <summary>
    /// 重新从云端下载商品、分类（Common.DownGoods、DownCategory）
    /// </summary>
    internal static class GoodsHelper
    {
        public static void RefreshHostGoods()
        {
            Common.DownGoods();
        }

        public static void RefreshHostCategorys()
        {
            Common.DownCategory();
        }
    }

    public partial class Common
    {
        /// <summary>未上传云端的订单</summary>
        public const string PosConfig = "IsSaveCloud=0";

        /// <summary>本机保存的登录信息：登录的收银员（未登录时为 null）</summary>
        public static LocalLogin LocalConfigHelper
        {
            get { return LoginUser == null ? null : new LocalLogin(); }
        }

        public class LocalLogin
        {
            public string GetPosCode() { return LoginUser == null ? null : LoginUser.UserPhone; }
            public string GetPWD() { return PWD; }
        }
    }
}
