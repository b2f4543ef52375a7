/*
 * Flat data record for one goods entry, with string identifiers, a long goodsIndex and decimal
 * price and quantity fields.
 */
namespace WELVOLIN.POS.Helpers
{
    public class API_UnlientGoods
    {
        public string code { get; set; }
        public long goodsIndex { get; set; }
        public string goodsPic1 { get; set; }
        public string goodsUnitId { get; set; }
        public string orderId { get; set; }
        /// <summary>
        /// Price fields use decimal, so values like 0.1 are held exactly rather than rounded as
        /// binary floating point would.
        /// </summary>
        public decimal totalPrice { get; set; }
        public string goodsId { get; set; }
        public decimal goodsOldPrice { get; set; }
        public string goodsSpec { get; set; }
        public decimal goodsPrice { get; set; }
        public string goodsUnit { get; set; }
        public string id { get; set; }
        public string goodsPromotionId { get; set; }
        public string goodsName { get; set; }
        /// <summary>
        /// Decimal rather than int, so fractional quantities such as 1.5 can be stored.
        /// </summary>
        public decimal goodsNum { get; set; }
    }
}
