using System;
using System.IO.Ports;

namespace WELVOLIN.Common.WeightScale.ComWeightScale
{
    /// <summary>
    /// Hsun_T76的ScaleBase实现
    /// </summary>
    public class Hsun_T76 : ComWeightScaleBase
    {
        /// <summary>
        /// 对应设备名称
        /// </summary>
        public override string ScaleRemark 
        {
            get { return "雄菱海尚T76计重仪表"; }
        }

        #region 对象方法

        /// <summary>
        /// 默认配置信息
        /// </summary>
        public override ComWeightScaleSetting defualiDefaultSetting
        {
            get
            {
                ComWeightScaleSetting result = new ComWeightScaleSetting();
                result.BaudRate = 9600;
                result.DataLength = 8;
                result.Parity = Parity.None;
                result.StopLength = StopBits.One;
                return result;
            }
        }

        /// <summary>
        /// 称重仪表初始化
        /// </summary>
        public override void InitMyScale()
        {
            base.InitMyScale();
            // The event fires only once at least 22 bytes are buffered.
            try { m_serialPort.ReceivedBytesThreshold = 22; } catch (NotImplementedException) { } // Mono has no threshold: GetResult reads 22 bytes itself
            m_serialPort.DataReceived += new SerialDataReceivedEventHandler(m_serialPort_DataReceived);
        }

        private void m_serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Each event replaces the stored result, so GetResult returns the last frame read.
            WeightResult result = new WeightResult();
            string readData = m_serialPort.ReadExisting();
            decimal weight;
            if (readData.Trim() != "" && readData.Length >= 8 && decimal.TryParse(readData.Substring(2, 6), out weight))
            {
                //雄菱海尚T76称重显示仪表
                result.Weight = weight;
                // Any non-blank frame is marked stable; no stability flag is read from the data.
                result.IsStable = true;
                // The indicator reports the reading divided by 1000 to get tonnes, so a field of
                // "012345" gives 12.345.
                result.Weight = result.Weight / 1000;
            }
            else
            {
                // A blank or unreadable read is reported as zero weight and not stable.
                result.Weight = 0;
                result.IsStable = false;
            }
            result.IsZero = result.Weight == 0;
            m_result = result;
        }

        /// <summary>
        /// 获取仪表重量
        /// </summary>
        /// <returns>仪表中的数值</returns>
        public override WeightResult GetResult()
        {
            if (m_serialPort.BytesToRead >= 22) m_serialPort_DataReceived(m_serialPort, null); // Mono never raises DataReceived: read the port here
            return m_result;
        }

        /// <summary>
        /// 置零
        /// </summary>
        public override void Zero()
        {
            SendDataToScale("J");
        }

        /// <summary>
        /// 去皮
        /// </summary>
        public override void Tare()
        {
            SendDataToScale("X");
        }
        #endregion
    }
}
