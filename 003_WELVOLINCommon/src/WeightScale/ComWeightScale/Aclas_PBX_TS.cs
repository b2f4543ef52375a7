/*
 * Drives a PBX-TS weighing indicator through the native SensorDll.dll library, which is declared
 * here with P/Invoke, and adapts it to the ComWeightScaleBase contract. Open and close pass the
 * configured port name and baud rate to the DLL and keep IsOpened in step. Tare and zero forward
 * to the DLL with an empty id. GetResult reads the DLL's comma-separated weight string and turns
 * it into a WeightResult.
 */
using System;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Text;


namespace WELVOLIN.Common.WeightScale.ComWeightScale
{
    /// <summary>
    /// 中科英华称重仪表PBX-TS
    /// </summary>
    public class Aclas_PBX_TS : ComWeightScaleBase
    {
        #region 字段、属性

        /// <summary>
        /// Fixed description of the device, returned through the base class's ScaleRemark.
        /// </summary>
        public override string ScaleRemark => "中科英华称重仪表PBX-TS";

        #endregion

        #region 函数定义
        /*******************************函数定义**********************************/
        /// <summary>
        /// 状态回调函数代理
        /// </summary>
        public delegate void IS1Info(string status, string sign, string Weight, string fUnit, int flag);

        /// <summary>
        /// 传感器回调函数代理
        /// </summary>
        public delegate void SensorInfo(double NetWeight, double Tare, double Grossweight, int Mode,
            int DecimalDigit, int UnitChar, int OldAd, int FilterAd, int ZeroAd, int WeightAd, int flag);

        //****************基本函数***************
        //打开连接
        [DllImport("SensorDll.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern bool __Open(string CommName, int BaudRate);

        //关闭连接
        [DllImport("SensorDll.dll")]
        public static extern bool __Close();

        //获取重量
        [DllImport("SensorDll.dll")]
        public static extern string __GetWeight();

        //获取重量（返回原生指针，内存由DLL管理）
        [DllImport("SensorDll.dll", EntryPoint = "__GetWeight")]
        private static extern IntPtr __GetWeightPtr();

        //获取重量
        [DllImport("SensorDll.dll")]
        public static extern bool __GetWeightEx(ref StringBuilder ret);

        //称重
        [DllImport("SensorDll.dll")]
        public static extern bool __Weight(string Id);

        //取消称重
        [DllImport("SensorDll.dll")]
        public static extern bool __udeWeight();

        //设置单位
        [DllImport("SensorDll.dll")]
        public static extern bool __SetUnitValue(ushort value, string Id);

        //置零
        [DllImport("SensorDll.dll")]
        public static extern bool __Zero(string Id);

        //去皮
        [DllImport("SensorDll.dll")]
        public static extern bool __Tare(string Id);

        //取消置零
        [DllImport("SensorDll.dll")]
        public static extern int __uCleart();

        //取消去皮
        [DllImport("SensorDll.dll")]
        public static extern int __udeTare();

        //设置回调
        [DllImport("SensorDll.dll")]
        public static extern void __SetCallBackFunc(string funcId, Delegate funcInfo);

        //****************扩展功能**************
        //切换通讯协议
        [DllImport("SensorDll.dll")]
        public static extern bool __ChangeProtocol(ushort value);

        //枚举设备
        [DllImport("SensorDll.dll")]
        public static extern bool __EnumUsbDeviceStr(ref StringBuilder devs);

        //设置通讯方式
        [DllImport("SensorDll.dll")]
        public static extern bool __SetCommMode(ushort iMode);

        //设置USB设备
        [DllImport("SensorDll.dll")]
        public static extern bool __SetUsbDeviceStr(string sDev);
        #endregion

        ComWeightScaleSetting mydefualiDefaultSetting; //初始化一个实例设置

        /// <summary>
        /// 初始化一个默认实例
        /// </summary>
        public override ComWeightScaleSetting defualiDefaultSetting
        {
            // Returns the field as it stands; nothing in this class assigns it.
            get { return mydefualiDefaultSetting; }
        }


        /// <summary>
        /// 初始化设备
        /// </summary>
        public override void InitMyScale()
        {
        }

        public override void OpenMyScale()
        {
            // Uses Setting.Com and Setting.BaudRate, so Setting must be populated before the scale
            // is opened.
            bool flag = __Open(Setting.Com, Setting.BaudRate);
            if (!flag) throw new Exception("设备打开失败，请检查设置是否正确!");
            // Set only after the DLL reports success, so a failed open leaves IsOpened unchanged.
            IsOpened = true;
        }

        public override void CloseMyScale()
        {
            // Cleared before calling the DLL, so the scale counts as closed even when __Close
            // fails and the exception below is thrown.
            IsOpened = false;
            bool flag = __Close();
            if (!flag) throw new Exception("设备关闭失败，请检查设置是否正确!");
        }

        public override void Dispose()
        {
            IsOpened = false;
            // The result is ignored, so Dispose does not throw when the DLL fails to close.
            __Close();
        }

        public override void Tare()
        {
            // The boolean result of the DLL call is not checked.
            __Tare(string.Empty);
        }

        public override void Zero()
        {
            // As with Tare, the DLL's boolean result is not checked.
            __Zero(string.Empty);

        }

        public override WeightResult GetResult()
        {
            // Each call returns a fresh result object, which is also kept in m_result.
            m_result = new WeightResult();
            string Buffer = string.Empty;
            decimal resultcn = 0;
            string[] RetArr;

            // The IntPtr entry point lets PtrToStringAnsi copy the text while the DLL keeps its
            // buffer. A null pointer yields null, which the next check treats like an empty
            // reading.
            Buffer = Marshal.PtrToStringAnsi(__GetWeightPtr());
            if (!string.IsNullOrEmpty(Buffer))
            {
                // The reading needs at least five comma-separated fields; a shorter one throws
                // IndexOutOfRangeException.
                RetArr = Buffer.Split(',');
                m_result.IsStable = RetArr[0].Replace("kg", "") == "STABLE_MARK";
                // The second and third fields are joined before parsing, so a pair such as "-" and
                // "1.25kg" becomes "-1.25" and gives -1.25.
                resultcn = Convert.ToDecimal(RetArr[1].Replace("kg", "") + RetArr[2].Replace("kg", ""));
                m_result.IsZero = resultcn == 0;
                // This is an exact string comparison: the fifth field must literally be "N.*".
                m_result.IsSuttle = RetArr[4].Replace("kg", "") == "N.*";
            }
            // When the buffer is empty, Weight stays 0 and the flags keep their defaults.
            m_result.Weight = resultcn;
            return m_result;

        }
    }

}
