/*
 * Reads whatever text is already waiting on the serial port, without sending any request, and
 * turns the newest comma-separated record into a WeightResult. GetResult replaces the shared
 * m_result and hands the raw text to GetWeight, which fills in the stable, net and zero flags and
 * the weight. The default port setting is 9600 baud, 8 data bits, one stop bit and no parity.
 */
using WELVOLIN.Common.WeightScale.ComWeightScale;
using System;
using System.Linq;
using System.IO.Ports;

namespace WELVOLIN.Common.WeightScale.ComWeightScale
{
    public class LinLuo_15 : ComWeightScaleBase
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
                // Each read of this property builds a new setting object, so a caller can change
                // the returned copy without affecting later reads.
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
            // A fresh result on every call keeps flags from an earlier reading from carrying over.
            m_result = new WeightResult();
            string resultValue;
            // ReadExisting returns only what is already buffered and does not wait, so an empty
            // buffer gives an empty string and no reading.
            resultValue = m_serialPort.ReadExisting();
            GetWeight(resultValue);
            return m_result;
        }

        /// <summary>
        /// 解析收到的称重信息
        /// </summary>
        /// <param name="resultValue"></param>
        private void GetWeight(string resultValue)
        {
            m_result.IsStable = false;
            // Weight stays 0 when no line qualifies, so a buffer with no usable record still ends
            // with Weight set to 0.
            decimal weight = 0;
            if (string.IsNullOrEmpty(resultValue))
            {
                m_result.IsStable = false;
                m_result.IsZero = false;
                m_result.IsSuttle = false;
                return;
            }
            var arrayStr = resultValue.Split('\n');

            // Lines are scanned from last to first so the most recently received record wins, and
            // the break below stops at the first usable one.
            for (int i = arrayStr.Length - 1; i >= 0; i--)
            {
                if (arrayStr[i].Length >= 15)
                {
                    if (arrayStr[i].Contains(','))
                    {
                        var result = arrayStr[i].ToString();
                        var arrayValue = result.Split(',');
                        // The third field needs at least 8 characters because its first 8 are
                        // taken as the number.
                        if (arrayValue.Length < 3 || arrayValue[2].Length < 8)
                        {
                            continue;
                        }
                        var weightString = arrayValue[0].Trim();
                        var grossString = arrayValue[1].Trim();
                        // For example a third field of "  12.345kg" gives "  12.345", trimmed to
                        // "12.345".
                        var valueString = arrayValue[2].Substring(0, 8).Trim();

                        m_result.IsStable = weightString == "STABLE";
                        // Zero is decided from the parsed weight after the sign handling below runs.
                        m_result.IsSuttle = grossString == "<net>";

                        // If the value is blank, weight stays 0 and the record counts as zero.
                        if (!string.IsNullOrEmpty(valueString))
                        {
                            if (valueString.Contains("<sign>"))
                            {
                                valueString = valueString.Replace("<mark>", "");
                            }
                            // Text that is not a number throws a FormatException out of GetResult.
                            weight = Convert.ToDecimal(valueString);
                        }
                        m_result.IsZero = weight == 0;
                        break;
                    }
                }
            }
            m_result.Weight = weight;
        }
    }
}
