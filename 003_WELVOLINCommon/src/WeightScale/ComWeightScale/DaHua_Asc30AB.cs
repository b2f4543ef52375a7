/*
 * Reads weights from a serial scale by text parsing. OpenMyScale opens the port through the base
 * class and then sends a one-byte command. Each GetResult call then parses whatever text is
 * already buffered. The first seven characters are trimmed, and the text becomes an integer weight
 * only when it is four or five characters long; any other length gives zero.
 */
using System;
using System.IO.Ports;

namespace WELVOLIN.Common.WeightScale.ComWeightScale
{
    /// <summary>
    /// 大华电子衡,AMT系列  
    /// </summary>
    public class DaHua_Asc30AB : ComWeightScaleBase
    {
        public override string ScaleRemark
        {
            get { return "大华AMT30AB"; }
        }

        /// <summary>
        /// A new setting object is built on every read: 9600 baud, 8 data bits, no parity and one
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
            // The base call comes first so the port is open before the command byte is written.
            base.OpenMyScale();

            byte[] code;
            byte[] data = new byte[1];
            data[0] = 80;
            code = data;

            this.SendDataToScale(code);
        }

        public override WeightResult GetResult()
        {
            // A fresh result on each call keeps an earlier reading from carrying over.
            m_result = new WeightResult();

            string result = string.Empty;

            // ReadExisting returns only what is already buffered, so one reply may be split across
            // calls.
            result = m_serialPort.ReadExisting();
            if (!string.IsNullOrEmpty(result))
            {
                // Replies shorter than 19 characters are skipped, leaving Weight at the
                // WeightResult default; the check also makes sure Substring(0, 7) has enough
                // characters.
                if (result.Length >= 19)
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

            // Spaces are stripped from both ends, e.g. "   1234" becomes "1234".
            result = resultByte.Substring(0, 7).Trim();

            if (result.Length == 4)
            {
                // Splitting and then rejoining gives back the trimmed text, so "1234" yields 1234.
                // Convert.ToDecimal throws FormatException when the text is not numeric.
                weight = result.Substring(0, 1);
                weight1 = result.Substring(1, 3);
                weight2 = weight + weight1;
                returnValue = Convert.ToDecimal(weight2);
            }
            else if (result.Length == 5)
            {
                // Five characters, e.g. "12345", yield 12345; any other length leaves the result
                // at zero.
                weight = result.Substring(0, 2);
                weight1 = result.Substring(2, 3);
                weight2 = weight + weight1;
                returnValue = Convert.ToDecimal(weight2);
            }

            return returnValue;
        }
    }
}
