/*
 * Holds one goods row for SqlSugar, which maps the class to the WELVOLIN_Goods table and treats ID
 * as the primary key, while the other properties carry no column attributes. Each property stores
 * its value in a private field, and its setter compares the incoming value with that field before
 * overwriting it, so the inherited SetValueCall hears about a column only when the value really
 * differs. Prices, stock, flags and timestamps are stored as given, with no range, format or
 * cross-field checks.
 */
using System;
using WELVOLIN.Utils;
using SqlSugar;

namespace WELVOLIN.Models
{
    /// <summary>
    /// Row type for the WELVOLIN_Goods table. Every setter follows one pattern: when the new value
    /// differs, it calls SetValueCall with the column name and the value held before the change,
    /// and only then stores the new value. Keep that order in any new property, because swapping it
    /// would report the new value as the old one.
    /// </summary>
    [Serializable]
    [SugarTable("WELVOLIN_Goods")]
    public class WELVOLIN_Goods : BaseEntity
    {
		#region 成员变量
        
        /// <summary>
        /// Backing fields start at their type defaults: null for strings and nullable numbers, 0
        /// for the two plain ints, so a fresh object already holds 0 in Is_promotion and IsDelete.
        /// </summary>
        private string _ID;
        private string _Category_Id;
        private string _Name;
        private string _Code;
        private string _Measurement_unit;
        /// <summary>
        /// Nullable, so a missing price (null) stays distinct from a price of zero, and the setter
        /// treats null to 0 as a change.
        /// </summary>
        private decimal? _Price_unit;
        /// <summary>
        /// The _Old fields are ordinary columns; nothing here copies the current value into them,
        /// so setting Price_unit leaves Price_unit_Old untouched and callers must set both.
        /// </summary>
        private string _Measurement_unit_Old;
        private decimal? _Price_unit_Old;
        private string _Pics;
        private string _LocationPics;
        private string _Description;
        private string _Specs;
        private decimal? _Stock;
        /// <summary>
        /// Plain int, so it can never be null; any integer is accepted, not only 1 and 0.
        /// </summary>
        private int _Is_promotion;
        private decimal? _Promotion_price;
        private decimal? _Promotion_price_Old;
        /// <summary>
        /// Kept as text rather than a date type, so two spellings of the same moment compare as
        /// different values.
        /// </summary>
        private string _Promotion_endtime;
        private string _NameCode;
        private int? _DownImg;
        private string _LastModifyTime;
        private int _IsDelete;
   #endregion

		#region 构造函数

        /// <summary>
        /// initialize
        /// </summary>
        public WELVOLIN_Goods() {}
        
        #endregion

        #region 公共方法

        /// <summary>
        /// 主键ID
        /// </summary>
        [SugarColumn(IsPrimaryKey = true)]
        public string ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // On a new object the old value is null, so ID = "A" calls SetValueCall("ID",
                // null), while assigning "A" a second time makes no call.
                if (_ID != value)
                {
                    // The column name is a literal string; renaming the property without editing
                    // this text makes the reported name disagree with the property.
                    SetValueCall("ID", _ID);
                }
                // Runs even when the values are equal, which is harmless here because equal values
                // are stored either way.
                _ID = value;
            }
        }
        /// <summary>
        /// 商品类型ID，关联HZCX_Category表
        /// </summary>
        public string Category_Id
        {
            get
            {
                return _Category_Id;
            }
            set
            {
                if (_Category_Id != value)
                {
                    SetValueCall("Category_Id", _Category_Id);
                }
                _Category_Id = value;
            }
        }
        /// <summary>
        /// 商品名称
        /// </summary>
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                // String != compares by content with ordinal rules, so null and "" count as
                // different and "abc" to "ABC" is reported as a change.
                if (_Name != value)
                {
                    SetValueCall("Name", _Name);
                }
                _Name = value;
            }
        }
        /// <summary>
        /// 编号
        /// </summary>
        public string Code
        {
            get
            {
                return _Code;
            }
            set
            {
                if (_Code != value)
                {
                    SetValueCall("Code", _Code);
                }
                _Code = value;
            }
        }
        /// <summary>
        /// 计量单位
        /// </summary>
        public string Measurement_unit
        {
            get
            {
                return _Measurement_unit;
            }
            set
            {
                if (_Measurement_unit != value)
                {
                    SetValueCall("Measurement_unit", _Measurement_unit);
                }
                _Measurement_unit = value;
            }
        }
        /// <summary>
        /// 价格/单位
        /// </summary>
        public decimal? Price_unit
        {
            get
            {
                return _Price_unit;
            }
            set
            {
                // Decimal equality ignores scale: with 5.0m stored, assigning 5.00m makes no call,
                // yet the field still becomes 5.00m; assigning null then calls
                // SetValueCall("Price_unit", 5.00m).
                if (_Price_unit != value)
                {
                    SetValueCall("Price_unit", _Price_unit);
                }
                _Price_unit = value;
            }
        }
        /// <summary>
        /// 计量单位旧记录
        /// </summary>
        public string Measurement_unit_Old
        {
            get
            {
                return _Measurement_unit_Old;
            }
            set
            {
                if (_Measurement_unit_Old != value)
                {
                    SetValueCall("Measurement_unit_Old", _Measurement_unit_Old);
                }
                _Measurement_unit_Old = value;
            }
        }
        /// <summary>
        /// 价格/单位旧记录
        /// </summary>
        public decimal? Price_unit_Old
        {
            get
            {
                return _Price_unit_Old;
            }
            set
            {
                // Lifted comparison: null to null is equal and makes no call, null to any number
                // reports null as the old value.
                if (_Price_unit_Old != value)
                {
                    SetValueCall("Price_unit_Old", _Price_unit_Old);
                }
                _Price_unit_Old = value;
            }
        }
        /// <summary>
        /// 商品图片备份
        /// </summary>
        public string Pics
        {
            get
            {
                return _Pics;
            }
            set
            {
                if (_Pics != value)
                {
                    SetValueCall("Pics", _Pics);
                }
                _Pics = value;
            }
        }
        /// <summary>
        /// 商品本地图片路径
        /// </summary>
        public string LocationPics
        {
            get
            {
                return _LocationPics;
            }
            set
            {
                if (_LocationPics != value)
                {
                    SetValueCall("LocationPics", _LocationPics);
                }
                _LocationPics = value;
            }
        }
        /// <summary>
        /// 商品描述
        /// </summary>
        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                if (_Description != value)
                {
                    SetValueCall("Description", _Description);
                }
                _Description = value;
            }
        }
        /// <summary>
        /// 商品规格
        /// </summary>
        public string Specs
        {
            get
            {
                return _Specs;
            }
            set
            {
                if (_Specs != value)
                {
                    SetValueCall("Specs", _Specs);
                }
                _Specs = value;
            }
        }
        /// <summary>
        /// 库存数量
        /// </summary>
        public decimal? Stock
        {
            get
            {
                return _Stock;
            }
            set
            {
                // Stock going from null to 0 is reported, since a lifted != between null and 0 is
                // true.
                if (_Stock != value)
                {
                    SetValueCall("Stock", _Stock);
                }
                _Stock = value;
            }
        }
        /// <summary>
        /// 是否促销，1是，0否
        /// </summary>
        public int Is_promotion
        {
            get
            {
                return _Is_promotion;
            }
            set
            {
                // Because the default is already 0, setting 0 on a new object makes no call, so a
                // row left at the default reports no change for this column.
                if (_Is_promotion != value)
                {
                    SetValueCall("Is_promotion", _Is_promotion);
                }
                _Is_promotion = value;
            }
        }
        /// <summary>
        /// 特价
        /// </summary>
        public decimal? Promotion_price
        {
            get
            {
                return _Promotion_price;
            }
            set
            {
                // Same lifted comparison as Price_unit: a change in scale alone, such as 9.9m to
                // 9.90m, is not reported.
                if (_Promotion_price != value)
                {
                    SetValueCall("Promotion_price", _Promotion_price);
                }
                _Promotion_price = value;
            }
        }
        /// <summary>
        /// 特价旧记录
        /// </summary>
        public decimal? Promotion_price_Old
        {
            get
            {
                return _Promotion_price_Old;
            }
            set
            {
                if (_Promotion_price_Old != value)
                {
                    // Reported independently of Promotion_price; updating the current promotion
                    // price never touches this column.
                    SetValueCall("Promotion_price_Old", _Promotion_price_Old);
                }
                _Promotion_price_Old = value;
            }
        }
        /// <summary>
        /// 特价截至时间
        /// </summary>
        public string Promotion_endtime
        {
            get
            {
                return _Promotion_endtime;
            }
            set
            {
                // Compared as text, so trailing spaces or a different date format count as a
                // change and are passed to SetValueCall.
                if (_Promotion_endtime != value)
                {
                    SetValueCall("Promotion_endtime", _Promotion_endtime);
                }
                _Promotion_endtime = value;
            }
        }
        /// <summary>
        /// 商品编号拼音
        /// </summary>
        public string NameCode
        {
            get
            {
                return _NameCode;
            }
            set
            {
                if (_NameCode != value)
                {
                    SetValueCall("NameCode", _NameCode);
                }
                _NameCode = value;
            }
        }
        /// <summary>
        /// 商品图片下载
        /// </summary>
        public int? DownImg
        {
            get
            {
                return _DownImg;
            }
            set
            {
                // Nullable int, so null and 0 are different values here and a move between them is
                // reported.
                if (_DownImg != value)
                {
                    SetValueCall("DownImg", _DownImg);
                }
                _DownImg = value;
            }
        }
        /// <summary>
        /// 上次更新时间
        /// </summary>
        public string LastModifyTime
        {
            get
            {
                return _LastModifyTime;
            }
            set
            {
                // Not set automatically by any setter; writing another property leaves this value
                // as it was unless a caller assigns it too.
                if (_LastModifyTime != value)
                {
                    SetValueCall("LastModifyTime", _LastModifyTime);
                }
                _LastModifyTime = value;
            }
        }
        /// <summary>
        /// 是否删除（0：正常，1：删除）
        /// </summary>
        public int IsDelete
        {
            get
            {
                return _IsDelete;
            }
            set
            {
                // Non-nullable like Is_promotion; flipping 0 to 1 reports the old 0, and assigning
                // the same value again makes no call.
                if (_IsDelete != value)
                {
                    SetValueCall("IsDelete", _IsDelete);
                }
                _IsDelete = value;
            }
        }

#endregion
    }
}
