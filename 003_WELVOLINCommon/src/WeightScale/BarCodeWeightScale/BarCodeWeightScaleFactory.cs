/*
 * Turns a barcode scale brand value into a new object behind the IBarCodeWeightScale interface, so
 * callers can work with any supported scale through one type. Each call builds a fresh instance;
 * nothing is cached or shared between calls. Brands without a case here give null, so callers must
 * check the result before use.
 */
using WELVOLIN.Common.WeightScale.BarCodeWeightScale;

namespace WELVOLIN.Common.WeightScale.BarCodeWeightScale
{
    /// <summary>
    /// 条码负载秤工厂类
    /// </summary>
    public class BarCodeWeightScaleFactory
    {
        /// <summary>
        /// 根据枚举参数创建条码负载秤对象
        /// </summary>
        /// <param name="type">条码负载秤类型 <see cref="BarCodeWeightScaleBrand"/></param>
        /// <returns>返回负载秤对象，失败时返回null</returns>
        public static IBarCodeWeightScale CreateWeightScale(BarCodeWeightScaleBrand type)
        {
            switch (type)
            {
                // The three Aclas models fall through to one case and get the same parameterless
                // Aclas object, so nothing here tells them apart.
                case BarCodeWeightScaleBrand.Aclas_H51:
                case BarCodeWeightScaleBrand.Aclas_LS:
                case BarCodeWeightScaleBrand.Aclas_TS:
                    return new Aclas();
                case BarCodeWeightScaleBrand.DaHua_TM:
                    return new DaHua();
                // The four Taico models share one class and differ only by the integer passed in,
                // 1 through 4 in case order. For example, Taico_FBD yields new Taico(3).
                case BarCodeWeightScaleBrand.Taico_FBX:
                    return new Taico(1);
                case BarCodeWeightScaleBrand.Taico_FBA:
                    return new Taico(2);
                case BarCodeWeightScaleBrand.Taico_FBD:
                    return new Taico(3);
                case BarCodeWeightScaleBrand.Taico_FBT:
                    return new Taico(4);
                // Every Toledo brand maps to ToledoXML with the matching nested ToledoScaleType
                // value.
                case BarCodeWeightScaleBrand.Toledo_RL00:
                    return new ToledoXML(ToledoXML.ToledoScaleType._RL00);
                case BarCodeWeightScaleBrand.Toledo_bCom:
                    return new ToledoXML(ToledoXML.ToledoScaleType._bCom);
                case BarCodeWeightScaleBrand.Toledo_bPro:
                    return new ToledoXML(ToledoXML.ToledoScaleType._bPro);
                case BarCodeWeightScaleBrand.Toledo_bPlus:
                    return new ToledoXML(ToledoXML.ToledoScaleType._bPlus);
                case BarCodeWeightScaleBrand.Toledo_8442:
                    return new ToledoXML(ToledoXML.ToledoScaleType._8442);
                case BarCodeWeightScaleBrand.Toledo_bMobile:
                    return new ToledoXML(ToledoXML.ToledoScaleType._bMobile);
                case BarCodeWeightScaleBrand.Toledo_bDrive:
                    return new ToledoXML(ToledoXML.ToledoScaleType._bDrive);
                case BarCodeWeightScaleBrand.Toledo_i15:
                    return new ToledoXML(ToledoXML.ToledoScaleType._i15);
                case BarCodeWeightScaleBrand.Toledo_bTwin:
                    return new ToledoXML(ToledoXML.ToledoScaleType._bTwin);
                case BarCodeWeightScaleBrand.Toledo_bHigh:
                    return new ToledoXML(ToledoXML.ToledoScaleType._bHigh);
                // Any other brand value, including a number outside the enum, returns null rather
                // than throwing.
                default:
                    return null;
            }
        }
    }
}
