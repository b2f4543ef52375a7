/*
 * Adds two string lists, succeeded and failed entries, to API_BaseEntity's fields.
 */
using System.Collections.Generic;

namespace WELVOLIN.POS.Helpers
{
   public class API_ImportGoodsResult :API_BaseEntity
    {
        public List<string> succList { get; set; }
        public List<string> failList { get; set; }
    }
}
