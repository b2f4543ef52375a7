/*
 * Holds API_ImportGoods items in one goodsList property, null until assigned.
 */
using System.Collections.Generic;

namespace WELVOLIN.POS.Helpers
{
    public class API_ImportGoodsBase
    {
        public List<API_ImportGoods> goodsList { get; set; }
    }
}
