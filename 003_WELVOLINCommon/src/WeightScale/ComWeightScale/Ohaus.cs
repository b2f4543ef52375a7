/*
 * Polls the scale by writing a print command and then reading the reply as fixed-position text.
 * GetResult sends the command, reads the buffered data, and GetWeight fills the shared m_result.
 * Overload and underload markers end parsing early. Otherwise the weight comes from the first 11
 * characters, stability from the character at index 18, and the unit from characters 12 to 16,
 * with grams converted by dividing by 1000.
 */
using System;
using System.Linq;
using System.IO.Ports;

namespace WELVOLIN.Common.WeightScale.ComWeightScale
{
    public class Ohaus : ComWeightScaleBase
    {
        /// <summary>
        /// 称重仪表名称
        /// </summary>
        public override String ScaleRemark { get { return "凌罗公司"; } }

        /// <summary>
        /// 返回默认设置
        /// </summary>
        public override ComWeightScaleSetting defualiDefaultSetting
        {
            get
            {
                var setting = new ComWeightScaleSetting();
                setting.BaudRate = 9600;
                setting.DataLength = 8;
                setting.StopLength = StopBits.One;
                setting.Parity = Parity.None;

                return setting;
            }
        }

        /// <summary>
        /// 获取记录
        /// </summary>
        /// <returns></returns>
        public override WeightResult GetResult()
        {
            m_result = new WeightResult();
            SendDataToScale("P\r\n");
            string receivedData;
            // ReadExisting does not wait for the reply, so only data that has already arrived when
            // it is called gets parsed.
            receivedData = m_serialPort.ReadExisting();
            GetWeight(receivedData);
            return m_result;
        }

        /// <summary>
        /// 解析收到的称重信息
        /// </summary>
        /// <param name="receivedData"></param>
        private void GetWeight(string receivedData)
        {
            if (string.IsNullOrEmpty(receivedData))
            {
                m_result.IsZero = false;
                m_result.IsStable = false;
                m_result.Weight = 0;
                return;
            }
            // Both markers are searched anywhere in the reply, and either one returns early
            // without setting Weight.
            m_result.IsOverLoad = receivedData.Contains("<overload>");
            m_result.IsBelowLoad = receivedData.Contains("<underload>");
            if (m_result.IsOverLoad)
            {
                m_result.IsZero = false;
                m_result.IsStable = false;
                return;
            }
            if (m_result.IsBelowLoad)
            {
                m_result.IsZero = false;
                m_result.IsStable = false;
                return;
            }
            // The reply must be at least 19 characters long, since index 18 is read next.
            m_result.Weight = Convert.ToDecimal(receivedData.Substring(0, 11));
            m_result.IsStable = receivedData.Substring(18, 1) == "<mark>";
            // Zero is judged before any unit conversion, which cannot change whether the value is
            // zero.
            if (m_result.Weight == 0)
            {
                m_result.IsZero = true;
            }
            else
            {
                m_result.IsZero = false;
            }
            string unitString = receivedData.Substring(12, 5).Trim();
            if (unitString == "<gram>")
            {
                // For example a reading of 12500 in grams becomes 12.5.
                m_result.Weight = m_result.Weight / 1000;
            }
        }

    }
}
