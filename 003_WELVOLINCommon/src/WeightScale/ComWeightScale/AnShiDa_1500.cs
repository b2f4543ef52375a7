/*
 * Wraps a second native DLL for a serial scale and adapts its calls to ComWeightScaleBase.
 * OpenMyScale turns the COM port name into a zero-based index and opens the device. GetResult
 * reads the weight together with a stability flag, and Tare sends the weight from the most recent
 * GetResult back to the device.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using WELVOLIN.Utils;

namespace WELVOLIN.Common.WeightScale.ComWeightScale
{
    /// <summary>
    /// 安士达1500电子秤
    /// </summary>
    public class AnShiDa_1500:ComWeightScaleBase
    {
        #region DLL定义
        /// <summary>
        /// 安士达1500电子秤提供的Dll库
        /// </summary>
        [DllImport("ElectronBalance.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern bool OpenDeviceEx(int param0, int param1, int param2);

        /// <summary>
        /// 安士达1500电子秤提供的Dll库
        /// </summary>
        [DllImport("ElectronBalance.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern bool CloseDevice();

        /// <summary>
        /// 安士达1500电子秤提供的Dll库
        /// </summary>
        [DllImport("ElectronBalance.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int InitImplement();

        /// <summary>
        /// 安士达1500电子秤提供的Dll库
        /// </summary>
        [DllImport("ElectronBalance.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int ReadWeight(ref double param0, ref int param1);

        /// <summary>
        /// 安士达1500电子秤提供的Dll库
        /// </summary>
        [DllImport("ElectronBalance.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int PutZero();
        /// <summary>
        /// 安士达1500电子秤提供的Dll库
        /// </summary>
        [DllImport("ElectronBalance.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int PeelOff(ref double param0);
        #endregion

        /// <summary>
        /// 电子秤的注释
        /// </summary>
        public override string ScaleRemark
        {
            get { return "安士达1500系列电子秤"; }
        }

        /// <summary>
        /// 对应电子秤的开启函数
        /// </summary>
        public override void OpenMyScale()
        {
            // The "COM" prefix is removed and 1 is subtracted, so "COM3" gives 3 - 1 = 2, the
            // zero-based index the DLL takes as its second argument.
            int com = Ext.ToInt(this.Setting.Com.Replace("COM", "")) - 1;
            bool isopen = OpenDeviceEx(1, com, this.Setting.BaudRate);
            // InitImplement is called only after a successful open, and its int result is ignored.
            if (isopen)
            {
                InitImplement();
            }
            // A failed open is not thrown as an error; it is reported only through IsOpened being
            // false.
            IsOpened = isopen;
        }

        /// <summary>
        /// 对应电子秤的关闭函数
        /// </summary>
        public override void CloseMyScale()
        {
            // The bool from CloseDevice is ignored, and IsOpened is cleared regardless of it.
            CloseDevice();
            IsOpened = false;
        }

        /// <summary>
        /// 对应电子秤的置零函数
        /// </summary>
        public override void Zero()
        {
            PutZero();
        }

        /// <summary>
        /// 对应电子秤的去皮函数
        /// </summary>
        public override void Tare()
        {
            // The weight sent to the DLL is the one stored by the last GetResult call, not a fresh
            // reading. Any value the DLL writes back through the ref is discarded.
            double data = Convert.ToDouble(m_result.Weight);
            PeelOff(ref data);
        }

        /// <summary>
        /// 对应电子秤的读取重量函数
        /// </summary>
        /// <returns>重量结果</returns>
        public override WeightResult GetResult()
        {
            double weight = 0;
            int weightStatus = 0;
            int iStatus;
            m_result = new WeightResult();
            iStatus = ReadWeight(ref weight, ref weightStatus);
            m_result.IsStable = false;
            m_result.IsZero = false;
            // A nonzero status means the read failed. The result then comes back with IsStable and
            // IsZero false and Weight left unset.
            if (iStatus != 0)
            {
                return m_result;
            }
            m_result.Weight = Convert.ToDecimal(weight);
            // Status 1 is stable, 0 unstable.
            m_result.IsStable = weightStatus == 1;
            // IsZero is true only for an exact zero. For example, 0.001 counts as non-zero.
            m_result.IsZero = m_result.Weight == 0;
            return m_result;
        }
    
    }
}
