using System;

namespace WELVOLIN.Common.WeightScale.ComWeightScale
{
    /// <summary>
    /// Dispose releases the serial port, so callers should dispose instead of only closing.
    /// </summary>
    public interface IComWeightScale : IDisposable
    {
        /// <summary>
        /// 是否打开秤
        /// </summary>
        bool IsOpened { get; set; }

        /// <summary>
        /// 秤简要说明
        /// </summary>
        string ScaleRemark { get; }

        /// <summary>
        /// 秤通信设置
        /// </summary>
        ComWeightScaleSetting Setting { get; set; }

        /// <summary>
        /// 默认通信设置
        /// </summary>
        ComWeightScaleSetting defualiDefaultSetting { get; }

        /// <summary>
        /// 初始化秤通信设置
        /// </summary>
        void InitMyScale();

        /// <summary>
        /// 打开秤
        /// </summary>
        void OpenMyScale();

        /// <summary>
        /// 关闭秤
        /// </summary>
        void CloseMyScale();

        /// <summary>
        /// 显示单价
        /// </summary>
        /// <param name="decPrice"></param>
        void SendPrice(decimal decPrice);

        /// <summary>
        /// 打开钱箱
        /// </summary>
        void OpenCashBox();

        /// <summary>
        /// 清零
        /// </summary>
        void Zero();

        /// <summary>
        /// 去皮
        /// </summary>
        void Tare();

        /// <summary>
        /// 预皮
        /// </summary>
        void PreTare();

        /// <summary>
        /// 清皮
        /// </summary>
        void CleanTare();

        /// <summary>
        /// 获取读数
        /// </summary>
        /// <returns></returns>
        WeightResult GetResult();
    }
}
