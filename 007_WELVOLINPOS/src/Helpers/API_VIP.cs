/*
 * Extends API_BaseEntity and carries a single API_VIPUser in member.
 */
namespace WELVOLIN.POS.Helpers
{
    /// <summary>
    /// 会员类
    /// </summary>
   public class API_VIP : API_BaseEntity
   {
       public API_VIPUser member { get; set; }
   }
}
