/*
 * Reads a serial scale by polling. OpenMyScale opens the port through the base class and sends the
 * one-byte request 0x50. Each GetResult sends the same byte, takes whatever the port has buffered
 * so far, and parses it into a fresh m_result. Parsing converts the reply with StringToHex, treats
 * fixed marker values and short replies as a failed reading, and otherwise builds a decimal from
 * selected characters.
 */
using System;
using System.Linq;
using WELVOLIN.Utils;
using System.IO.Ports;

namespace WELVOLIN.Common.WeightScale.ComWeightScale
{
    public class Cas : ComWeightScaleBase
    {
        public override string ScaleRemark
        {
            get
            {
                return "Cas Sam2";

            }
        }
        #region InitMyScale
        /// <summary>
        /// A new settings object is built on every get: 9600 baud, 8 data bits, one stop bit, no
        /// parity.
        /// </summary>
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

        public override void OpenMyScale()
        {
            base.OpenMyScale();

            Byte[] sendByte;
            sendByte = new Byte[1];
            sendByte[0] = 0x50;
            //发送
            SendDataToScale(sendByte);

            // If SendDataToScale throws, this line is never reached and IsOpened keeps its earlier
            // value.
            IsOpened = true;
        }

        #endregion

        public override WeightResult GetResult()
        {
            m_result = new WeightResult();

            string resultByte = string.Empty;

            Byte[] sendByte;
            sendByte = new Byte[1];
            sendByte[0] = 0x50;
            SendDataToScale(sendByte);

            //获取重量
            resultByte = m_serialPort.ReadExisting();

            GetWeight(resultByte);

            return m_result;
        }
        private void GetWeight(string resultByte)
        {
            string data = StringToHex(resultByte);

            // This marker only clears IsStable and sets ErrMsg; parsing goes on, so a later
            // successful parse still sets Weight.
            if (data == "[cas,2]")
            {
                m_result.IsStable = false;
                m_result.ErrMsg = "[cas,3]";
            }

            //异常值
            if (data == "[cas,4]" || data == "[cas,5]" || string.IsNullOrEmpty(data) || data.Length < 15)
            {
                // A Weight of -1 with IsZero set marks a failed reading; returning here leaves
                // IsStable at its default.
                m_result.Weight = -1;
                m_result.IsZero = true;
                m_result.ErrMsg = "[cas,6]";
                return;
            }

            // This assumes the converted reply is at least 15 characters long. A shorter one
            // is treated as an abnormal value above.
            string weight = data.Substring(5, 10);

            // The first two characters of the ten-character field are kept, or only the second one
            // if a space is among them, e.g. " 1" becomes "1".
            string status = weight.Substring(0, 2);
            if (status.Contains(" "))
            {
                status = status.Substring(1, 1);
            }

            string lxzt = weight.Substring(5, 1);
            string xj = weight.Substring(7, 1);
            string lastDigit = weight.Substring(9, 1);

            // The number text is status, then the marker, then the characters at offsets 5, 7 and
            // 9 of the field; text that is not numeric makes Convert.ToDecimal throw out of
            // GetResult.
            string[] kk = new string[5];
            kk[0] = status;
            kk[1] = "[cas,1]";
            kk[2] = lxzt;
            kk[3] = xj;
            kk[4] = lastDigit;
            string ac = string.Concat(kk);

            m_result.Weight = Convert.ToDecimal(ac);
        }
    }
}
