/*
 * Serial-port scale models are numbered 0 to 22 with no gaps, unlike the barcode scale brands.
 * Each member's Description holds its Chinese display name.
 */
using System.ComponentModel;

namespace WELVOLIN.Common.WeightScale
{
    /// <summary>
    /// 串口秤品牌
    /// </summary>
    public enum ComWeightScaleBrand
    {
        [Description("顶尖_PS1")]
        Aclas_PS1 = 0,
        /// <summary>
        /// One member stands for two models, PBX and TS, as its Description shows.
        /// </summary>
        [Description("顶尖_PBX、TS")]
        Aclas_PBX_TS = 1,
        [Description("大华-15AB")]
        DaHua_Asc15AB = 2,
        [Description("大华-30AB")]
        DaHua_Asc30AB = 3,
        [Description("大华-60AB")]
        DaHua_Asc60AB = 4,
        [Description("迪宝G310")]
        DiBao_G310 = 5,
        [Description("容大PC")]
        RongTa_PC = 6,
        [Description("浩顺T76")]
        Hsun_T76 = 7,
        /// <summary>
        /// Cas_PRPlus (8) and the plain Cas (9) are separate members, so that model is told apart
        /// from the brand entry.
        /// </summary>
        [Description("凯士PRPlus")]
        Cas_PRPlus = 8,
        [Description("凯士")]
        Cas = 9,
        [Description("麟罗15")]
        LinLuo_15 = 10,
        [Description("奥豪斯")]
        Ohaus = 11,
        [Description("普瑞逊")]
        Pris = 12,
        [Description("建宇")]
        Jianyu = 13,
        /// <summary>
        /// Toledo has three members, VIVA4211 (14), VIVA (15) and the plain brand (16), each chosen
        /// separately.
        /// </summary>
        [Description("托利多VIVA4211")]
        Toledo_VIVA4211 = 14,
        [Description("托利多VIVA")]
        Toledo_VIVA = 15,
        [Description("托利多")]
        Toledo = 16,
        [Description("台衡")]
        TScale = 17,
        [Description("智崎")]
        ZhiQi = 18,
        [Description("碧彩")]
        Biz = 19,
        [Description("寺岗RM5800")]
        DiGi_RM5800 = 20,
        [Description("安仕达1300")]
        AnShiDa_1300 = 21,
        /// <summary>
        /// AnShiDa_1500 (22) is the highest value in this enum.
        /// </summary>
        [Description("安仕达1500")]
        AnShiDa_1500 = 22
    }
}
