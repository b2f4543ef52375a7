/*
 * Plain order record with string ids and times, decimal amounts, an int status, a goods list, and
 * links to a parent order and refund orders of its own type.
 */
using System.Collections.Generic;

namespace WELVOLIN.POS.Helpers
{
    public class API_UnlineOrderEntity
    {
        public string no { get; set; }
        public string orderNo { get; set; }
        /// <summary>
        /// Times are held as strings, so any parsing or date comparison is left to the code that
        /// reads them.
        /// </summary>
        public string payTime { get; set; }
        public string remark { get; set; }
        public string channelPay { get; set; }
        public string ownerId { get; set; }
        public string moneyChannel { get; set; }
        public decimal money { get; set; }
        public decimal moneyChange { get; set; }
        public string createTime { get; set; }
        public decimal moneyPay { get; set; }
        public string id { get; set; }
        public decimal moneyRealIncome { get; set; }
        public string settlementer { get; set; }
        public int status { get; set; }

        public List<API_UnlientGoods> listGoods { get; set; }
        /// <summary>
        /// This and refundOrder use the enclosing type, so orders can nest; both stay null unless
        /// assigned.
        /// </summary>
        public API_UnlineOrderEntity parentOrder { get; set; }
        public List<API_UnlineOrderEntity> refundOrder { get; set; }
    }
}
