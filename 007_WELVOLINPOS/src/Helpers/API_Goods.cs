/*
 * Holds a goods list result as plain properties: an outer object carries a code, a time string, a
 * count and a list of nested goods records, each holding one item's price, stock, promotion, unit
 * and category fields. Nothing here checks or converts values; every member is a public get and
 * set auto-property, so values stay exactly as assigned and unassigned members keep their type
 * defaults.
 */
using System;
using System.Collections.Generic;

namespace WELVOLIN.POS.Helpers
{
    public class API_Goods
    {
        /// <summary>
        /// Separate from the code property on each goods record; setting one does not change the
        /// other.
        /// </summary>
        public string code
        {
            get;
            set;
        }
        /// <summary>
        /// Kept as a string and never parsed here, so any text, including null, can be stored.
        /// </summary>
        public string currentTime
        {
            get;
            set;
        }
        /// <summary>
        /// One goods record; isPromotion, isDelete and status are plain ints, so nothing limits
        /// them to two values.
        /// </summary>
        public class GoodsEntity
        {
            /// <summary>
            /// 共享编号 
            /// </summary>
            public string code
            {
                get;
                set;
            }

            /// <summary>
            /// 是否促销中 
            /// </summary>
            public int isPromotion
            {
                get;
                set;
            }

            /// <summary>
            /// 商品描述/备注 
            /// </summary>
            public string description
            {
                get;
                set;
            }

            /// <summary>
            /// 商品有效库存 
            /// </summary>
            public int source
            {
                get;
                set;
            }

            /// <summary>
            /// Independent of source; nothing here ties the two stock numbers together.
            /// </summary>
            public int storage
            {
                get;
                set;
            }

            /// <summary>
            /// 置顶时间/备注 
            /// </summary>
            public string topTime
            {
                get;
                set;
            }

            /// <summary>
            /// 规格名称
            /// </summary>
            public string specName
            {
                get;
                set;
            }

            /// <summary>
            /// 促销ID
            /// </summary>
            public string promotionId
            {
                get;
                set;
            }

            /// <summary>
            /// 商品价格 
            /// </summary>
            public decimal price
            {
                get;
                set;
            }

            /// <summary>
            /// 单位编号 
            /// </summary>
            public string unitId
            {
                get;
                set;
            }

            /// <summary>
            /// 促销开始时间
            /// </summary>
            public string startTime
            {
                get;
                set;
            }

            /// <summary>
            /// 商品id 
            /// </summary>
            public string id
            {
                get;
                set;
            }

            /// <summary>
            /// 销量 
            /// </summary>
            public decimal sells
            {
                get;
                set;
            }

            /// <summary>
            /// 是否已删除 
            /// </summary>
            public int isDelete
            {
                get;
                set;
            }

            /// <summary>
            /// 促销价格 
            /// </summary>
            public decimal? promotionMoney
            {
                // Nullable, so null (no value set) stays distinct from a promotion price of 0.
                get;
                set;
            }
            /// <summary>
            /// 促销结束时间 
            /// </summary>
            public DateTime? promotionEndTime
            {
                // Unlike startTime, which is a string, this is a nullable DateTime, so comparing
                // the two means parsing startTime first.
                get;
                set;
            }
            /// <summary>
            /// 单位名称 
            /// </summary>
            public string unitName
            {
                get;
                set;
            }

            /// <summary>
            /// 创建时间 
            /// </summary>
            public string createTime
            {
                get;
                set;
            }
            /// <summary>
            /// 商品名 
            /// </summary>
            public string name
            {
                get;
                set;
            }
            /// <summary>
            /// 门店编号 
            /// </summary>
            public string creater
            {
                get;
                set;
            }
            /// <summary>
            /// 商品图片 
            /// </summary>
            public string pics
            {
                get;
                set;
            }
            /// <summary>
            /// 是否上架 
            /// </summary>
            public int status
            {
                get;
                set;
            }
            /// <summary>
            /// 分类编号 
            /// </summary>
            public string categoryId
            {
                get;
                set;
            }

        }
        /// <summary>
        /// Starts as null rather than an empty list, so enumerating it before assignment throws a
        /// NullReferenceException.
        /// </summary>
        public List<GoodsEntity> data
        {
            get;
            set;
        }

        /// <summary>
        /// Set on its own and not derived from data, so it can differ from data.Count, for example
        /// 50 while data holds only 10 records.
        /// </summary>
        public int count
        {
            get;
            set;
        }
    }
}
