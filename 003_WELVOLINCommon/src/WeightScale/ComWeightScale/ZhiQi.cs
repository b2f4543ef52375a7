/*
 * Asks a serial weighing scale for a reading and turns its reply into a WeightResult. GetResult
 * sends a one-byte request, reads whatever text is already buffered on the port, and hands it to
 * GetWeight. GetWeight fills the shared m_result field.
 */
using System;
using System.IO.Ports;
using System.Runtime.CompilerServices;
using System.Text;

namespace WELVOLIN.Common.WeightScale.ComWeightScale
{
    public class ZhiQi: ComWeightScaleBase
    {
        public override string ScaleRemark
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
             get
            {
                return "";
            }
        }
        
        /// <summary>
        /// Port defaults are 9600 baud, 8 data bits, no parity and one stop bit.
        /// </summary>
        public override ComWeightScaleSetting defualiDefaultSetting
        {
             [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return new ComWeightScaleSetting
                {
                    BaudRate = 9600,
                    Parity = Parity.None,
                    DataLength = 8,
                    StopLength = StopBits.One
                };
            }
        }

        /// <summary>
        /// 置零
        /// </summary>
         [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Zero()
        {
            SendDataToScale("");
        }

         [MethodImpl(MethodImplOptions.NoInlining)]
        public override WeightResult GetResult()
        {
            string resultHex;

            // A fresh result each call means a reply that fails the checks yields the constructor
            // defaults: stable, Weight 0.
            m_result = new WeightResult();

            byte[] bufferdata = { 0x11 };
            SendDataToScale(bufferdata);

            #region 读取称重结果
            // ReadExisting returns only what has already arrived, so a late reply is missed.
            resultHex = m_serialPort.ReadExisting();
            GetWeight(resultHex);
            #endregion

            return m_result;
        }


        /// <summary>
        /// 获取称重信息
        /// </summary>
        /// <param name="resultByte"></param>
        private void GetWeight(string resultByte)
        {
            string resultHex = StringToHex(resultByte);

            if (string.IsNullOrWhiteSpace(resultHex))
            {
                return;
            }
            if (resultHex.Substring(0, 1) != "")
            {
                return;
            }
            if (resultHex.Substring(resultHex.Length - 1, 1) != "")
            {
                return;
            }

            // The code treats the hex text as two digits per byte, so 14 digits from offset 4 are
            // 7 bytes, skipping the first two frame bytes.
            string weightHex = resultHex.Substring(4, 14);
            byte[] weightBytes = new byte[weightHex.Length / 2];
            for (int i = 0; i < weightHex.Length / 2; i++)
            {
                weightBytes[i] = Convert.ToByte(weightHex.Substring(i * 2, 2), 16);
            }

            string weightText = Encoding.ASCII.GetString(weightBytes);
            // Strips STX (0x02) so only the number text is left; Convert.ToDecimal throws if the
            // rest isn't numeric.
            weightText = weightText.Replace("\u0002", "");
            m_result.Weight = Convert.ToDecimal(weightText);

            // These flags test the raw reply text anywhere, not a fixed position.
            m_result.IsStable = resultByte.Contains("A");       // 稳定
            m_result.IsOverLoad = resultByte.Contains("H");     // 超过重量
            m_result.IsZero = m_result.Weight == 0;
        }
    }
}
