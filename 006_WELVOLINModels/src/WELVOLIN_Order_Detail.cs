/*
 * Maps one order line item to the SqlSugar table WELVOLIN_Order_Detail, with DetailID as primary
 * key and OrderID holding the order the line belongs to. Every persisted property wraps a private
 * backing field. When an assignment changes the value, the setter calls the inherited SetValueCall
 * with the column name and the value being replaced, then stores the new value. The Goods property
 * is marked IsIgnore, so SqlSugar leaves it out of the column mapping and it only holds a related
 * goods object in memory.
 */
using System;
using SqlSugar;
using WELVOLIN.Models;
namespace WELVOLIN.Models
{
        /// <summary>
        /// SugarTable fixes the table name explicitly, so SqlSugar maps to WELVOLIN_Order_Detail
        /// through this attribute rather than through the class name.
        /// </summary>
        [Serializable]
        [SugarTable("WELVOLIN_Order_Detail")]
        public class WELVOLIN_Order_Detail:BaseEntity
        {
           /// <summary>
           /// The constructor assigns nothing, so a new instance starts with null strings, zero for
           /// each decimal and long field, and null for GoodsMoney. Because of these defaults, a
           /// first assignment of null or zero makes no SetValueCall.
           /// </summary>
           public WELVOLIN_Order_Detail(){


           }
            /// <summary>
            /// This is the only field whose property is marked IsPrimaryKey, so it is the key
            /// SqlSugar uses to identify a detail row.
            /// </summary>
            private string _DetailID;
            /// <summary>
            /// Desc:主键ID
            /// Default:
            /// Nullable:False
            /// </summary>           
            [SugarColumn(IsPrimaryKey=true)]
            public string DetailID
            {
                get{ return _DetailID; }
                // The old value is handed to SetValueCall before the field is overwritten.
                // Swapping the two statements would pass the new value instead. String != compares
                // contents, so assigning an equal string built elsewhere makes no call, while the
                // assignment itself runs either way.
                set { if (_DetailID != value) SetValueCall("DetailID", _DetailID);  _DetailID = value;  }
            }

            private string _OrderID;
            /// <summary>
            /// Desc:订单ID
            /// Default:
            /// Nullable:False
            /// </summary>           
            public string OrderID
            {
                get{ return _OrderID; }
                // OrderID has no key attribute, so nothing in this mapping stops several detail
                // rows from carrying the same order ID.
                set { if (_OrderID != value) SetValueCall("OrderID", _OrderID);  _OrderID = value;  }
            }

            private long _ItemSort;
            /// <summary>
            /// Desc:排序
            /// Default:
            /// Nullable:False
            /// </summary>           
            public long ItemSort
            {
                get{ return _ItemSort; }
                // ItemSort is a long compared by value. Setting 3 over 3 skips the call, and
                // setting 4 over 3 reports 3 as the old value.
                set { if (_ItemSort != value) SetValueCall("ItemSort", _ItemSort);  _ItemSort = value;  }
            }

            private string _GoodsId;
            /// <summary>
            /// Desc:产品编号
            /// Default:
            /// Nullable:False
            /// </summary>           
            public string GoodsId
            {
                get{ return _GoodsId; }
                set { if (_GoodsId != value) SetValueCall("GoodsId", _GoodsId);  _GoodsId = value;  }
            }

            private string _GoodsCode;
            /// <summary>
            /// Desc:产品代码
            /// Default:
            /// Nullable:True
            /// </summary>           
            public string GoodsCode
            {
                get{ return _GoodsCode; }
                set { if (_GoodsCode != value) SetValueCall("GoodsCode", _GoodsCode);  _GoodsCode = value;  }
            }

            private string _GoodsName;
            /// <summary>
            /// Desc:产品名称
            /// Default:
            /// Nullable:True
            /// </summary>           
            public string GoodsName
            {
                get{ return _GoodsName; }
                set { if (_GoodsName != value) SetValueCall("GoodsName", _GoodsName);  _GoodsName = value;  }
            }

            private string _GoodsUnit;
            /// <summary>
            /// Desc:产品单位
            /// Default:
            /// Nullable:False
            /// </summary>           
            public string GoodsUnit
            {
                get{ return _GoodsUnit; }
                set { if (_GoodsUnit != value) SetValueCall("GoodsUnit", _GoodsUnit);  _GoodsUnit = value;  }
            }

            private decimal _GoodsPrice;
            /// <summary>
            /// Desc:产品价格
            /// Default:
            /// Nullable:False
            /// </summary>           
            public decimal GoodsPrice
            {
                get{ return _GoodsPrice; }
                // Decimal != compares numeric value and ignores scale. Setting 10.00m over 10.0m
                // therefore makes no call, but the field still ends up holding 10.00m.
                set { if (_GoodsPrice != value) SetValueCall("GoodsPrice", _GoodsPrice);  _GoodsPrice = value;  }
            }

            private decimal _VipPrice;
            /// <summary>
            /// Desc:会员价格
            /// Default:
            /// Nullable:False
            /// </summary>           
            public decimal VipPrice
            {
                get{ return _VipPrice; }
                set { if (_VipPrice != value) SetValueCall("VipPrice", _VipPrice);  _VipPrice = value;  }
            }

            private decimal _ActualPrice;
            /// <summary>
            /// Desc:成交价
            /// Default:
            /// Nullable:True
            /// </summary>           
            public decimal ActualPrice
            {
                get{ return _ActualPrice; }
                set { if (_ActualPrice != value) SetValueCall("ActualPrice", _ActualPrice);  _ActualPrice = value;  }
            }

            private decimal _Discount;
            /// <summary>
            /// Desc:折扣
            /// Default:
            /// Nullable:False
            /// </summary>           
            public decimal Discount
            {
                get{ return _Discount; }
                // Discount follows the same rule as the other decimal fields: an assignment of 0
                // to a fresh instance is not reported, because the default is already 0.
                set { if (_Discount != value) SetValueCall("Discount", _Discount);  _Discount = value;  }
            }

            private decimal _SaleNum;
            /// <summary>
            /// Desc:订货量
            /// Default:
            /// Nullable:False
            /// </summary>           
            public decimal SaleNum
            {
                get{ return _SaleNum; }
                set { if (_SaleNum != value) SetValueCall("SaleNum", _SaleNum);  _SaleNum = value;  }
            }

            private decimal _PromotionDiscount;
            /// <summary>
            /// Desc:促销折扣，匹配了哪个促销有这个折扣
            /// Default:
            /// Nullable:False
            /// </summary>           
            public decimal PromotionDiscount
            {
                get{ return _PromotionDiscount; }
                // PromotionDiscount and PromotionPrice are stored independently. Nothing in this
                // class derives one from the other or from GoodsPrice.
                set { if (_PromotionDiscount != value) SetValueCall("PromotionDiscount", _PromotionDiscount);  _PromotionDiscount = value;  }
            }

            private decimal _PromotionPrice;
            /// <summary>
            /// Desc:促销价
            /// Default:
            /// Nullable:False
            /// </summary>           
            public decimal PromotionPrice
            {
                get{ return _PromotionPrice; }
                set { if (_PromotionPrice != value) SetValueCall("PromotionPrice", _PromotionPrice);  _PromotionPrice = value;  }
            }

            private string _Remark;
            /// <summary>
            /// Desc:备注
            /// Default:
            /// Nullable:True
            /// </summary>           
            public string Remark
            {
                get{ return _Remark; }
                // Remark is a nullable text column. Assigning null over null makes no call, while
                // assigning an empty string over null does, because the two compare unequal.
                set { if (_Remark != value) SetValueCall("Remark", _Remark);  _Remark = value;  }
            }

            private decimal? _GoodsMoney;
            /// <summary>
            /// Desc:商品销售金额
            /// Default:
            /// Nullable:True
            /// </summary>           
            public decimal? GoodsMoney
            {
                get{ return _GoodsMoney; }
                // For the nullable total, != is lifted. Assigning null over null makes no call.
                // Assigning 0 over null does make one and reports null as the old value, since
                // null and 0 compare unequal.
                set { if (_GoodsMoney != value) SetValueCall("GoodsMoney", _GoodsMoney);  _GoodsMoney = value;  }
            }
		        /// <summary>
            /// 产品
            /// </summary>
            [SugarColumn(IsIgnore = true)]
            public WELVOLIN_Goods Goods{ get; set; }
		}
}
