using System;

namespace WELVOLIN.POS.Helpers
{
    /// <summary>
    ///  如果type = 2 代表 从 username String 推荐人（被对方推荐 添加积分 +）
    /// type = 1 代表 给 username String 用户添加积分 （自己添加积分）
    /// type = 0 代表消耗积分 （积分 -）
    /// </summary>
    public class API_VIPIntegral
    {
        /// <summary>
        /// 交易时间
        /// </summary>
        public string createTime { get; set; }
        /// <summary>
        /// 变动积分的手机号
        /// </summary>
        public string phone { get; set; }
        /// <summary>
        /// 积分数量
        /// </summary>
        public int integral { get; set; }
        /// <summary>
        /// 交易后用户积分
        /// </summary>
        public int afterTotalIntegral { get; set; }
        /// <summary>
        /// 交易后订单积分
        /// </summary>
        public int afterIntegral { get; set; }
        /// <summary>
        /// 持有人姓名
        /// </summary>
        public string name { get; set; }
        /// <summary>
        /// 动作描述
        /// </summary>
        public string action { get; set; }
        /// <summary>
        /// The type value decides whether integral adds to or subtracts from the member's points: 0
        /// consumes, 1 and 2 add. The after-totals already hold the result, so summing integral
        /// again would count it twice.
        /// </summary>
        public string id { get; set; }
        /// <summary>
        /// 0:消费 1：系统添加 2：被对方推荐
        /// </summary>
        public int type { get; set; }
        public string card { get; set; }
    }
}
