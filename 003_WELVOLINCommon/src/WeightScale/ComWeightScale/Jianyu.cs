/*
 * Reads ASCII frames from a weighing scale on a serial port, parses the weight from either a
 * "="-delimited reversed-digit frame or a "$"-prefixed frame, and stores the latest reading in
 * m_result for GetResult to return. Stability is judged against a running history of earlier
 * weights kept in ReceieveBuffer. InitMyScale must run first so the receive handler is attached.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO.Ports;
using WELVOLIN.Models;
using WELVOLIN.Utils;

namespace WELVOLIN.Common.WeightScale.ComWeightScale
{
    public class Jianyu : ComWeightScaleBase
    {
        /// <summary>
        /// History of parsed weights as strings, one per received chunk; it is compared for
        /// stability and emptied once it grows past 1024 entries.
        /// </summary>
        List<string> ReceieveBuffer = new List<string>();

        public override string ScaleRemark
        {
            get { return "捷盛"; }
        }

        public override ComWeightScaleSetting defualiDefaultSetting
        {
            get
            {
                ComWeightScaleSetting setting = new ComWeightScaleSetting();
                // Port defaults are 19200 baud, 8 data bits, one stop bit, no parity.
                setting.BaudRate = 19200;
                setting.DataLength = 8;
                setting.StopLength = StopBits.One;
                setting.Parity = Parity.None;
                return setting;
            }
        }

        public override void InitMyScale()
        {
            base.InitMyScale();

            try { m_serialPort.ReceivedBytesThreshold = 16; } catch (NotImplementedException) { } // Mono has no threshold: GetResult reads 16 bytes itself
            m_serialPort.DataReceived += new SerialDataReceivedEventHandler(m_serialPort_DataReceived);
        }

        private void m_serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            WeightResult weightResult = new WeightResult();
            string hc = string.Empty;
            string buffer = m_serialPort.ReadExisting();
            string[] ss;
            char[] c;
            string result;

            if (buffer == null)
            {
                m_result = weightResult;
                return;
            }

            //过载
            weightResult.IsOverLoad = buffer.Contains("O.L") || buffer.Contains("ST,OL,");

            if (buffer.Contains("="))//等号
            {
                buffer = "=" + buffer;
                // With empty entries removed, ss[1] is the second non-empty segment, so there must
                // be text on both sides of an "=".
                ss = buffer.Split(new char[] { '=' }, StringSplitOptions.RemoveEmptyEntries);
                if (ss != null && ss.Length > 1)
                {
                    hc = ss[1];
                    c = hc.ToCharArray();
                    // The digits arrive reversed: a segment "00.05210" becomes "01250.00", and its
                    // first eight characters parse to 1250.00.
                    Array.Reverse(c);
                    result = new string(c);
                    if (result.Length >= 8)
                        weightResult.Weight = Convert.ToDecimal(result.Substring(0, 8));
                }
            }
            else if (buffer.Contains("$"))//开始
            {
                // Anything before the first "$" is dropped, and at least eight characters must
                // remain.
                buffer = buffer.Substring(buffer.IndexOf("$"));
                if (buffer.Length > 7)
                {
                    hc = buffer.Replace("$", "");
                    if (hc.Contains("."))//小数点
                    {
                        hc = hc.Replace("kg", "");
                        // For "$012.50kg", hc is "012.50kg"; removing "kg" leaves "012.50", which
                        // parses to 12.50.
                        weightResult.Weight = Convert.ToDecimal(hc.Substring(0, 6));
                    }
                    else
                    {
                        weightResult.Weight = Convert.ToDecimal(hc.Substring(0, 7));
                    }
                }
            }

            if (ReceieveBuffer.Count > 1024)
                ReceieveBuffer.Clear();

            if (ReceieveBuffer.Count >= 4)
            {
                // This runs before the current weight is added, so the reading counts as stable
                // when the entry three places before the newest stored weight equals that newest
                // weight.
                weightResult.IsStable = (ReceieveBuffer[ReceieveBuffer.Count - 4] == ReceieveBuffer[ReceieveBuffer.Count - 1]);
            }

            ReceieveBuffer.Add(weightResult.Weight.ToString());
            weightResult.IsZero = (weightResult.Weight == 0);
            m_result = weightResult;
        }

        public override void Zero()
        {
            SendDataToScale("T\r\n");
        }

        public override void Tare()
        {
            SendDataToScale("W\r\n");
        }

        public override WeightResult GetResult()
        {
            if (m_serialPort.BytesToRead >= 16) m_serialPort_DataReceived(m_serialPort, null); // Mono never raises DataReceived: read the port here
            return m_result;
        }
    }
}
