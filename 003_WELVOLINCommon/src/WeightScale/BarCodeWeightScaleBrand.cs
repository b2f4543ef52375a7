using System.ComponentModel;

namespace WELVOLIN.Common.WeightScale
{
    /// <summary>
    /// 条码秤品牌
    /// </summary>
    public enum BarCodeWeightScaleBrand
    {
        /// <summary>
        /// 顶尖LH51条码秤
        /// </summary>
        [Description("顶尖LH51条码秤")]
        Aclas_H51 = 0,
        /// <summary>
        /// 顶尖LS M3条码秤
        /// </summary>
        [Description("顶尖LS M3条码秤")]
        Aclas_LS = 1,
        /// <summary>
        /// 顶尖TS条码秤
        /// </summary>
        [Description("顶尖TS条码秤")]
        Aclas_TS = 2,
        /// <summary>
        /// 大华TM系列条码秤
        /// </summary>
        [Description("大华TM系列条码秤")]
        DaHua_TM = 4,
        /// <summary>
        /// 太航FBX条码秤
        /// </summary>
        [Description("太航FBX条码秤")]
        Taico_FBX = 8,
        /// <summary>
        /// 太航FBA条码秤
        /// </summary>
        [Description("太航FBA条码秤")]
        Taico_FBA = 9,
        /// <summary>
        /// 太航FBD条码秤
        /// </summary>
        [Description("太航FBD条码秤")]
        Taico_FBD = 10,
        /// <summary>
        /// 太航FBT条码秤
        /// </summary>
        [Description("太航FBT条码秤")]
        Taico_FBT = 11,
        /// <summary>
        /// 托利多RL00条码秤
        /// </summary>
        [Description("托利多RL00条码秤")]
        Toledo_RL00 = 12,
        /// <summary>
        /// 托利多bCom条码秤
        /// </summary>
        [Description("托利多bCom条码秤")]
        Toledo_bCom = 13,
        /// <summary>
        /// 托利多bPro条码秤
        /// </summary>
        [Description("托利多bPro条码秤")]
        Toledo_bPro = 14,
        /// <summary>
        /// 托利多bPlus条码秤
        /// </summary>
        [Description("托利多bPlus条码秤")]
        Toledo_bPlus = 15,
        /// <summary>
        /// Members below this line carry no summary comments; the Description text is what users
        /// see.
        /// </summary>
        [Description("托利多8442条码秤")]
        Toledo_8442 = 16,
        [Description("托利多bMobile条码秤")]
        Toledo_bMobile = 17,
        [Description("托利多bDrive条码秤")]
        Toledo_bDrive = 18,
        [Description("托利多i15条码秤")]
        Toledo_i15 = 19,
        [Description("托利多bTwin条码秤")]
        Toledo_bTwin = 20,
        /// <summary>
        /// Values from 12 to 21 are contiguous; skipped numbers 3 and 5 to 7 belong to no brand, so
        /// casting a raw number may yield an undefined member.
        /// </summary>
        [Description("托利多bHigh条码秤")]
        Toledo_bHigh = 21,
    }
}
