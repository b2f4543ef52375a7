namespace WELVOLIN.POS.Helpers
{
    /// <summary>
    /// Names under which callers read the member's fields.
    /// </summary>
    public partial class API_VIPUser
    {
        /// <summary>会员名（= name）</summary>
        public string custName { get { return name; } }
        /// <summary>会员卡号（= card）</summary>
        public string code { get { return card; } }
        /// <summary>积分余额（= integral）</summary>
        public decimal balance { get { return integral; } }
    }
}
