/*
 * Holds one row of the WELVOLIN_WeightScaleDownload table for SqlSugar. It pairs a scale ID and a
 * goods ID with the goods' last-modify time, which is kept as a string, and a decimal scale price.
 * Each setter ignores an unchanged value; otherwise it passes the property name and the old value
 * to the inherited SetValueCall, then stores the new one.
 */
using System;
using SqlSugar;

namespace WELVOLIN.Models
{
    /// <summary>
    /// 称重下载数据
    /// </summary>
    [Serializable]
    [SugarTable("WELVOLIN_WeightScaleDownload")]
    public class WELVOLIN_WeightScaleDownload : BaseEntity
    {
        private string _WeightScaleID;
        public string WeightScaleID
        {
            set
            {
                if (_WeightScaleID != value)
                {
                    // Runs before the assignment, so SetValueCall receives the value being
                    // replaced, not the incoming one; because != compares string contents, setting
                    // an equal string skips it.
                    SetValueCall("WeightScaleID", _WeightScaleID);
                    _WeightScaleID = value;
                }
            }
            get
            {
                return _WeightScaleID;
            }
        }
        private string _GoodsID;
        public string GoodsID
        {
            set
            {
                if (_GoodsID != value)
                {
                    SetValueCall("GoodsID", _GoodsID);
                    _GoodsID = value;
                }
            }
            get
            {
                return _GoodsID;
            }
        }
        private string _GoodsLastModifyTime;
        public string GoodsLastModifyTime
        {
            set
            {
                if (_GoodsLastModifyTime != value)
                {
                    SetValueCall("GoodsLastModifyTime", _GoodsLastModifyTime);
                    _GoodsLastModifyTime = value;
                }
            }
            get
            {
                return _GoodsLastModifyTime;
            }
        }
        private decimal _ScalePrice;
        public decimal ScalePrice
        {
            set
            {
                // Decimal comparison is by value, so setting 2.50 over a stored 2.5 counts as
                // unchanged and makes no call.
                if (_ScalePrice != value)
                {
                    SetValueCall("ScalePrice", _ScalePrice);
                    _ScalePrice = value;
                }
            }
            get
            {
                return _ScalePrice;
            }
        }
    }
}
