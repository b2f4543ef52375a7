/*
 * Wraps a list of points records on top of the inherited base fields.
 */
using System.Collections.Generic;

namespace WELVOLIN.POS.Helpers
{
    /// <summary>
    /// 会员积分列表
    /// </summary>
    public class API_VIPIntegralList : API_BaseEntity
    {
        public List<API_VIPIntegral> list { get; set; }
    }
}
