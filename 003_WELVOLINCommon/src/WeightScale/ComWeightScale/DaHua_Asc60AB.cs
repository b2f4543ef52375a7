/*
 * Drives a serial scale the same way as the AMT30AB variant but accepts shorter replies.
 * OpenMyScale opens the port through the base class and sends a one-byte command. GetResult parses
 * the buffered text. The first seven characters are trimmed, and the text is read as an integer
 * weight only when it is three or four characters long; otherwise the weight is zero.
 */
using System;
using System.IO.Ports;

namespace WELVOLIN.Common.WeightScale.ComWeightScale
{
    /// <summary>
    /// 大华电子衡,ASC AB60系列  
    /// </summary>
    public class DaHua_Asc60AB : ComWeightScaleBase
    {
        public override string ScaleRemark
        {
            get { return "大华AMTASC60AB"; }
        }

        /// <summary>
        /// Default port settings, rebuilt on every read: 9600 baud, 8 data bits, no parity and one
        /// stop bit.
        /// </summary>
        public override ComWeightScaleSetting defualiDefaultSetting
        {
            get
            {
                ComWeightScaleSetting setting = new ComWeightScaleSetting
                {
                    BaudRate = 9600,
                    Parity = Parity.None,
                    StopLength = StopBits.One,
                    DataLength = 8
                };

                return setting;
            }
        }

        public override void OpenMyScale()
        {
            // The port must be opened by the base class before SendDataToScale writes the command
            // byte.
            base.OpenMyScale();

            byte[] code;
            byte[] data = new byte[1];
            data[0] = 80;
            code = data;

            this.SendDataToScale(code);
        }

        public override WeightResult GetResult()
        {
            // The result is replaced on every poll, so a short or empty read never returns the
            // previous weight.
            m_result = new WeightResult();

            string result = string.Empty;

            // Only text already in the receive buffer is taken, and nothing waits for a full
            // reply.
            result = m_serialPort.ReadExisting();
            if (!string.IsNullOrEmpty(result))
            {
                // A reply needs at least 10 characters before it is parsed, which also covers the
                // seven characters that GetWeight reads.
                if (result.Length >= 10)
                    m_result.Weight = GetWeight(result);
            }

            return m_result;
        }

        /// <summary>
        /// 从返回结果中取出重量
        /// </summary>
        /// <param name="resultByte">返回结果</param>
        /// <returns></returns>
        private decimal GetWeight(string resultByte)
        {
            decimal returnValue = new decimal(0);

            string weight = string.Empty;
            string weight1 = string.Empty;
            string weight2 = string.Empty;
            string result = string.Empty;

            // The trimmed text is at most seven characters, e.g. "    250" becomes "250".
            result = resultByte.Substring(0, 7).Trim();

            if (result.Length == 3)
            {
                // Rejoining the two pieces gives back the trimmed text, so "250" yields 250.
                // Non-numeric text makes Convert.ToDecimal throw FormatException.
                weight = result.Substring(0, 1);
                weight1 = result.Substring(1, 2);
                weight2 = weight + weight1;
                returnValue = Convert.ToDecimal(weight2);
            }
            else if (result.Length == 4)
            {
                // Four characters, e.g. "1250", yield 1250; any other length returns zero.
                weight = result.Substring(0, 2);
                weight1 = result.Substring(2, 2);
                weight2 = weight + weight1;
                returnValue = Convert.ToDecimal(weight2);
            }

            return returnValue;
        }
    }
}
