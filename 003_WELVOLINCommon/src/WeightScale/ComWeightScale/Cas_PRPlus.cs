/*
 * Reads a serial scale that sends readings without being asked. InitMyScale sets a 25-byte receive
 * threshold and subscribes to DataReceived. Each handler call parses the newest reading into a new
 * WeightResult and stores it in m_result. GetResult returns that stored result, and runs the
 * handler itself first when 25 or more bytes are waiting. Stability comes from comparing each
 * weight with the previous one in PrWeight.
 */
using System;
using WELVOLIN.Utils;
using System.IO.Ports;

namespace WELVOLIN.Common.WeightScale.ComWeightScale
{
    public class Cas_PRPlus : ComWeightScaleBase
    {
        /// <summary>
        /// Starts at 0, so the first reading counts as stable only if it is 0 or ±0.002.
        /// </summary>
        private decimal PrWeight;//上一次重量

        public override string ScaleRemark
        {
            get
            {
                return "Cas Sam2";
            }
        }

        #region InitMyScale
        public override ComWeightScaleSetting defualiDefaultSetting
        {
            get
            {
                ComWeightScaleSetting setting = new ComWeightScaleSetting();
                setting.BaudRate = 9600;
                setting.DataLength = 8;
                setting.StopLength = StopBits.One;
                setting.Parity = Parity.None;
                return setting;
            }
        }

        public override void InitMyScale()
        {
            base.InitMyScale();

            //连续监听，读完数据，开始等待后续数据
            try { m_serialPort.ReceivedBytesThreshold = 25; } catch (NotImplementedException) { } // Mono has no threshold: GetResult reads 25 bytes itself
            m_serialPort.DataReceived += new SerialDataReceivedEventHandler(m_serialPort_DataReceived);
        }

        void m_serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            //初始化结果
            WeightResult result = new WeightResult();

            // ReadExisting drains everything buffered; because the offset below counts from the
            // end, only the last frame is parsed. Text shorter than 23 characters makes Substring
            // throw, and the empty catch swallows it.
            string resultByte = m_serialPort.ReadExisting();
            //异常俘获
            try
            {
                //得到纯数据值
                resultByte = resultByte.Substring(resultByte.Length - 23, 6);
                decimal weight = Convert.ToDecimal(resultByte);

                // An exact step of ±0.002 still counts as stable: for example, 1.250 followed by
                // 1.252 is stable, but 1.250 followed by 1.254 is not.
                double difference = Convert.ToDouble(weight - PrWeight);
                if (weight == PrWeight)
                {
                    result.IsStable = true;
                }
                else if (difference == 0.002)
                {
                    result.IsStable = true;
                }
                else if (difference == -0.002)
                {
                    result.IsStable = true;
                }
                else
                {
                    result.IsStable = false;
                }

                // PrWeight is updated only after a successful parse.
                PrWeight = weight;

                //修改【结果】
                result.Weight = weight;

            }
            catch { }
            // This runs even when parsing failed, so a bad frame publishes a result with default
            // fields instead of keeping the previous reading.
            m_result = result;
        }

        #endregion
        /// <summary>
        /// If no new frame has arrived, the same m_result instance is returned again.
        /// </summary>
        public override WeightResult GetResult()
        {
            if (m_serialPort.BytesToRead >= 25) m_serialPort_DataReceived(m_serialPort, null); // Mono never raises DataReceived: read the port here
            return m_result;
        }

    }
}
