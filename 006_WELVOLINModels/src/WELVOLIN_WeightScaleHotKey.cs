/*
 * Holds one row of the WELVOLIN_WeightScaleHotKey table for SqlSugar, linking a scale ID and an
 * integer hot key index to a goods code. Each setter follows the same pattern: an unchanged value
 * is ignored; otherwise the property name and the previous value go to the inherited SetValueCall
 * before the field is overwritten.
 */
using System;
using SqlSugar;

namespace WELVOLIN.Models
{
    /// <summary>
    /// 电子秤热键
    /// </summary>
    [Serializable]
    [SugarTable("WELVOLIN_WeightScaleHotKey")]
    public class WELVOLIN_WeightScaleHotKey : BaseEntity
    {
        private string _WeightScaleID;
        /// <summary>
        /// 电子秤ID
        /// </summary>
        public string WeightScaleID
        {
            set
            {
                if (_WeightScaleID != value)
                {
                    SetValueCall("WeightScaleID", _WeightScaleID);
                    _WeightScaleID = value;
                }
            }
            get
            {
                return _WeightScaleID;
            }
        }
        private int _HotKeyIndex;
        /// <summary>
        /// 热键序号
        /// </summary>
        public int HotKeyIndex
        {
            set
            {
                // An int field starts at 0, so assigning 0 to a fresh instance does not reach
                // SetValueCall.
                if (_HotKeyIndex != value)
                {
                    SetValueCall("HotKeyIndex", _HotKeyIndex);
                    _HotKeyIndex = value;
                }
            }
            get
            {
                return _HotKeyIndex;
            }
        }
        private string _GoodsCode;
        /// <summary>
        /// 商品编号
        /// </summary>
        public string GoodsCode
        {
            set
            {
                if (_GoodsCode != value)
                {
                    SetValueCall("GoodsCode", _GoodsCode);
                    _GoodsCode = value;
                }
            }
            get
            {
                return _GoodsCode;
            }
        }
    }
}
