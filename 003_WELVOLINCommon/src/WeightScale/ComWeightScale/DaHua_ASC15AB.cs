/*
 * Drives a scale over a serial port by polling. Each reading clears the input buffer, sends the
 * single byte 0x50, reads whatever reply has already arrived and parses its first number as the
 * weight. An "N" anywhere in the reply marks the result unstable instead. Default settings are
 * 9600 baud, 8 data bits, one stop bit and no parity.
 */
using System;
using System.Linq;
using System.IO.Ports;
using System.Text.RegularExpressions;
using WELVOLIN.Utils;

namespace WELVOLIN.Common.WeightScale.ComWeightScale
{
    public class DaHua_Asc15AB:ComWeightScaleBase
    {
        public override string ScaleRemark
        {
            get
            {
                return "大华电子电子秤";
            }
        }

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
            byte[] sendBytes = new byte[] { 0x50 };
            SendDataToScale(sendBytes);
            // Discards the reply to the opening request so it isn't taken as the first reading.
            m_serialPort.ReadExisting();
        }

        public override WeightResult GetResult()
        {
            m_result = new WeightResult();
            string text = string.Empty;
            // Clears stale bytes so only the reply to this request gets parsed.
            m_serialPort.ReadExisting();
            byte[] sendBytes = new byte[]{0x50};
            SendDataToScale(sendBytes);
            // ReadExisting returns only what is already buffered, so a late reply gives an empty
            // or partial string.
            text = m_serialPort.ReadExisting();

            GetWeight(text);
            return m_result; 
        }


        private void GetWeight(string text)
        {
            Match match = null;

            if (text.Contains("N"))
            {
                m_result.IsStable = false;
                m_result.ErrMsg = "秤体不稳定";
                return;
            }

            if (string.IsNullOrEmpty(text))
            {
                return;
            }

            // Takes the first number found, e.g. "12.50kg" gives 12.50.
            match = Regex.Match(text, @"\d+(\.\d+)?");
            if (!match.Success)
            {
                return;
            }
            string value = match.Value;
            m_result.Weight = value.ToDecimal();
        }

    }
}
