/*
 * Groups four string fields (signature, appkey, random_str, timestamp) and is carried in
 * API_LoginEntity's payload property.
 */
namespace WELVOLIN.POS.Helpers
{
   public class API_Payload
    {
        /// <summary>
        /// 签名
        /// </summary>
        public string signature { get; set; }
        public string appkey { get; set; }
        /// <summary>
        /// 随机字符串
        /// </summary>
        public string random_str { get; set; }
        public string timestamp { get; set; }

      

    }
}
