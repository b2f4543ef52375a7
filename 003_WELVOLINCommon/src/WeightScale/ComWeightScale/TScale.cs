/*
 * Reads whatever text the serial port has buffered, takes the last complete frame from it and
 * turns that frame into a weight. The default setting is 9600 baud, 8 data bits, one stop bit and
 * no parity. Each GetResult call replaces m_result, so callers see only the newest reading.
 */
using System.IO.Ports;
using WELVOLIN.Utils;

namespace WELVOLIN.Common.WeightScale.ComWeightScale
{
    /// <summary>
    /// XK3108对应的称重器
    /// </summary>
    public class TScale : ComWeightScaleBase
    {
        public override string ScaleRemark { get { return J("交通运输部项目组"); } }

        /// <summary>
        /// 默认的串口设置
        /// </summary>
        public override ComWeightScaleSetting defualiDefaultSetting
        {
            get
            {
                ComWeightScaleSetting _defualSetting = new ComWeightScaleSetting();
                _defualSetting.BaudRate = 9600;
                _defualSetting.DataLength = 8;
                _defualSetting.StopLength = StopBits.One;
                _defualSetting.Parity = Parity.None;
                return _defualSetting;
            }
        }

        /// <summary>
        /// 获取结果
        /// </summary>
        /// <returns></returns>
        public override WeightResult GetResult()
        {
            m_result = new WeightResult();
            string strHex = m_serialPort.ReadExisting();

            // The last complete frame in the buffered text is converted as one number; only Weight
            // is set, and the other flags keep their defaults.
            m_result.Weight = Ext.ToDecimal(LastFrame(strHex));
            return m_result;
        }

        private static string LastFrame(string text)
        {
            if (string.IsNullOrEmpty(text)) return text;
            int end = text.Length;
            if (!char.IsControl(text[end - 1]))
            {
                int i = end - 1;
                while (i >= 0 && !char.IsControl(text[i])) i--;
                if (i >= 0) end = i;
            }
            while (end > 0 && char.IsControl(text[end - 1])) end--;
            int start = end;
            while (start > 0 && !char.IsControl(text[start - 1])) start--;
            return text.Substring(start, end - start).Trim();
        }

        public TScale()
        {
        }
    }
}
