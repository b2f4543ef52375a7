/*
 * Drives the scale through functions exported by a native DLL and adapts them to the
 * ComWeightScaleBase operations. InitMyScale calls CreateComm, OpenMyScale opens the port named in
 * Setting, CloseMyScale closes it, and Dispose calls destoryComm. The connection itself lives
 * inside the DLL, so IsOpened is the only managed record of whether the port is open. GetResult
 * reads the weight as text and turns it into a decimal.
 */
using System;
using System.IO.Ports;
using System.Linq;
using System.Runtime.InteropServices;
using WELVOLIN.Utils;

namespace WELVOLIN.Common.WeightScale.ComWeightScale
{
    /// <summary>
    /// 爱宝视PS1系列电子秤
    /// </summary>
    public class Aclas_PS1 : ComWeightScaleBase
    {
        #region DLL定义
        /// <summary>
        /// 爱宝视PS1系列提供的Dll库，定义函数
        /// </summary>
        [DllImport("PS1DLL.dll")]
        public static extern void CreateComm();

        /// <summary>
        /// 爱宝视PS1系列提供的Dll库，定义函数
        /// </summary>
        [DllImport("PS1DLL.dll")]
        public static extern void destoryComm();

        /// <summary>
        /// 爱宝视PS1系列提供的Dll库，定义函数
        /// </summary>
        [DllImport("PS1DLL.dll")]
        public static extern void closeport();

        /// <summary>
        /// 爱宝视PS1系列提供的Dll库，定义函数
        /// </summary>
        [DllImport("PS1DLL.dll")]
        public static extern bool openport(string iCom, int iBaud);

        /// <summary>
        /// 爱宝视PS1系列提供的Dll库，定义函数
        /// </summary>
        [DllImport("PS1DLL.dll")]
        public static extern string GetWeight();
        /// <summary>
        /// 爱宝视PS1系列提供的Dll库，定义函数
        /// </summary>
        [DllImport("PS1DLL.dll")]
        public static extern string GetAllValue();
        /// <summary>
        /// 爱宝视PS1系列提供的Dll库，定义函数
        /// </summary>
        [DllImport("PS1DLL.dll")]
        public static extern bool Peelskin();
        /// <summary>
        /// 爱宝视PS1系列提供的Dll库，定义函数
        /// </summary>
        [DllImport("PS1DLL.dll")]
        public static extern bool ClearZero();
        /// <summary>
        /// 爱宝视PS1系列提供的Dll库，定义函数
        /// </summary>
        [DllImport("PS1DLL.dll")]
        public static extern bool SendPrice(double price);
        /// <summary>
        /// 爱宝视PS1系列提供的Dll库，定义函数
        /// </summary>
        [DllImport("PS1DLL.dll")]
        public static extern string GetKeyAndWeight();
        /// <summary>
        /// 爱宝视PS1系列提供的Dll库，定义函数
        /// </summary>
        [DllImport("PS1DLL.dll")]
        public static extern string GetTotalValue();
        /// <summary>
        /// 爱宝视PS1系列提供的Dll库，定义函数
        /// </summary>
        [DllImport("PS1DLL.dll")]
        public static extern bool DownLoadPlu(string fileName);
        /// <summary>
        /// 爱宝视PS1系列提供的Dll库，定义函数
        /// </summary>
        [DllImport("PS1DLL.dll")]
        public static extern bool UpLoadPlu(string fileName);


        #endregion
        /// <summary>
        /// 电子秤注释
        /// </summary>

        public override string ScaleRemark
        {
            get { return "ACLAS（爱宝视）PS1系列电子秤"; }
        }

        /// <summary>
        /// 电子秤默认通讯设置
        /// </summary>
        private ComWeightScaleSetting defaultSetting;


        /// <summary>
        /// 电子秤默认通讯设置
        /// </summary>
        public override ComWeightScaleSetting defualiDefaultSetting
        {
            get { return defaultSetting; }
        }

        /// <summary>
        /// 对应电子秤初始化函数
        /// </summary>
        public override void InitMyScale()
        {
            CreateComm();
           
        }


        /// <summary>
        /// 对应电子秤的开启函数
        /// </summary>
        public override void OpenMyScale()
        {
            // Setting.Com is passed to the DLL as a string and Setting.BaudRate as an int.
            bool isOpen = openport(Setting.Com, Setting.BaudRate);
            if (isOpen == false)
            {
                // On failure IsOpened keeps its previous value, and the caller must handle the
                // exception.
                throw new Exception("打开电子秤失败");
            }
            else
            {
                this.IsOpened = true;
            }
        }

        /// <summary>
        /// 对应电子秤的关闭函数
        /// </summary>
        public override void CloseMyScale()
        {
            // The flag is cleared before the native close, so it is already false even if
            // closeport throws.
            IsOpened = false;
            closeport();
        }

        /// <summary>
        /// 对应电子秤的释放函数
        /// </summary>
        public override void Dispose()
        {
            // Because CloseMyScale clears IsOpened, destoryComm runs here only when the scale is
            // disposed while still open.
            if (this.IsOpened)
            {
                IsOpened = false;
                destoryComm();
            }
        }

        /// <summary>
        /// 对应电子秤的去皮函数
        /// </summary>
        public override void Tare()
        {
            // The bool returned by the DLL is discarded, so this call does not report whether the
            // tare succeeded.
            Peelskin();
        }

        /// <summary>
        /// 对应电子秤的置零函数
        /// </summary>
        public override void Zero()
        {
            ClearZero();
        }


        /// <summary>
        /// 对应电子秤的读取重量函数
        /// </summary>
        /// <returns>重量结果</returns>
        public override WeightResult GetResult()
        {
            decimal weight;
            string data;
            // A new WeightResult is built on every call, so values from an earlier reading never
            // carry over.
            m_result = new WeightResult();
            // -1 marks "nothing parsed"; it remains -1 only when the DLL returns null or an empty
            // string.
            weight = -1;
            data = string.Empty;
            m_result.IsStable = false;
            data = GetWeight();
            if (data != "" && data != null)
            {
                // "w" is first turned into "g", and the next step then strips every "g". The net
                // effect is that "w" is removed as well.
                if (data.Contains("w"))
                {
                    data = data.Replace("w", "g");
                }
                if (data.Contains("g"))
                {
                    // Unit letters are stripped one by one. For example, "1.234kg" becomes
                    // "1.234k" and then "1.234", which parses to 1.234.
                    data = data.Replace("g", "");
                }
                if (data.Contains("k"))
                {
                    data = data.Replace("k", "");
                }
                if (data.Contains("W"))
                {
                    data = data.Replace("W", "");
                }
                // Convert.ToDecimal uses the current culture's number format and throws
                // FormatException if any other character remains after stripping.
                weight = Convert.ToDecimal(data.Trim());
                m_result.IsStable = true;
                m_result.Weight = weight;
            }
            // This check follows the parse, so a null or empty reading returns IsStable false,
            // Weight left unset and the error message.
            if (weight == -1)
            {
                m_result.ErrMsg = "重量不稳定";
            }
            return m_result;
        }

    }
}
