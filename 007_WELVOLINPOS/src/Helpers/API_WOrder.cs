/*
 * Holds a list of order data records beside the inherited base entity fields.
 */
using System.Collections.Generic;

namespace WELVOLIN.POS.Helpers
{
    /// <summary>
    /// 历史账单列表 同WOrder（API_WOrder）
    /// </summary>
    public class API_WOrder:API_BaseEntity
    {
        public List<API_WOrderData> orders { get; set; }
    }
}
