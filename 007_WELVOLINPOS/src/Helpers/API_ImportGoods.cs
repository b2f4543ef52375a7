namespace WELVOLIN.POS.Helpers
{
   /// <summary>
   /// Goods record for import; isWeigh is derived from code rather than stored, so code must be set
   /// before isWeigh is read.
   /// </summary>
   public class API_ImportGoods
    {
        // <summary>
        /// 必填包含9、689；非必填：200、300、690、691、693、695、931、932、953、900、56789
        /// </summary>
        public string code {get;set;}
        /// <summary>
        /// 必填
        /// </summary>
        public string name { get; set; }
        /// <summary>
        /// 必填
        /// </summary>
        public   string price { get; set; }
        /// <summary>
        /// 必填
        /// </summary>
        public string singlePrice { get; set; }
        /// <summary>
        /// 必填
        /// </summary>
        public string specName { get; set; }
        /// <summary>
        /// 通过区分条码长度判断是否称重
        /// </summary>
        public int isWeigh {
            // Barcodes of more than 5 characters count as not weighed (0); 5 or fewer count as
            // weighed (1), e.g. "12345" gives 1 and "6901234" gives 0. A null code throws here.
            get {
                if (code.Length>5) {
                    return 0;
                }
                else
                {
                    return 1;
                }
            } }
        /// <summary>
        /// 必填
        /// </summary>
        public string unitName { get; set; }
    }
}
