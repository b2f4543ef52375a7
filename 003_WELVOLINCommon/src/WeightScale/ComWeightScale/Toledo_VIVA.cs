/*
 * Decodes weight readings from serial-port text made of 26-byte frames, each running from an STX
 * byte (2) to an ETX byte (3). GetResult reads whatever the port has buffered, and GetWeight joins
 * it to the bytes held back in the result field from the previous call. GetWeight then decodes the
 * newest complete frame into m_result. It keeps any bytes after that frame for the next call, so a
 * frame split across two reads can still be decoded.
 */
using System;
using System.Text;
using System.IO.Ports;

namespace WELVOLIN.Common.WeightScale.ComWeightScale
{
    /// <summary>
    /// 托利多
    /// </summary>
    public class Toledo_VIVA : ComWeightScaleBase
    {
        public override string ScaleRemark
        {
            get
            {
                return "托利多";
            }
        }

        /// <summary>
        /// 获取可用的默认配置
        /// </summary>
        public override ComWeightScaleSetting defualiDefaultSetting
        {
            get
            {
                ComWeightScaleSetting m_result = new ComWeightScaleSetting()
                {
                    BaudRate = 9600,

                    StopLength = StopBits.One,

                    DataLength = 7,

                    Parity = Parity.Odd
                };

                return m_result;
            }
        }

        /// <summary>
        /// ReadExisting returns what is buffered without waiting, so one call may hold part of a
        /// frame, one frame or several. A fresh WeightResult per call keeps flags from an earlier
        /// read from carrying over.
        /// </summary>
        public override WeightResult GetResult()
        {
            m_result = new WeightResult();
            string inputStr = this.m_serialPort.ReadExisting();
            byte[] inputByte = Encoding.ASCII.GetBytes(inputStr);
            this.GetWeight(inputByte);
            return m_result;
        }

        /// <summary>
        /// Bytes carried between calls and prepended to the next read: the whole joined buffer when
        /// no frame was found, or the tail after the decoded frame.
        /// </summary>
        byte[] result;
        private void GetWeight(byte[] resultByte)
        {
            decimal weight = 0;
            string resultStr = BytesToString(resultByte);
            // An empty read sets these flags false and leaves Weight at its default; the held
            // bytes stay as they were.
            if (string.IsNullOrEmpty(resultStr))
            {
                m_result.IsStable = false;
                m_result.IsZero = false;
                m_result.IsSuttle = false;
                return;
            }

            byte[] tempResult;
            if (this.result == null || this.result.Length == 0)
            {
                tempResult = resultByte;
            }
            else
            {
                tempResult = new byte[result.Length + resultByte.Length];
                for (int i = 0; i < tempResult.Length; i++)
                {
                    if (i < this.result.Length)
                    {
                        tempResult[i] = result[i];
                    }
                    else
                    {
                        tempResult[i] = resultByte[i - this.result.Length];
                    }
                }
            }

            // Scanning backwards makes the newest complete frame win. A byte that is not ETX, or
            // an ETX too near the start to fit a frame, keeps the whole joined buffer held for the
            // next call.
            for (int i = tempResult.Length - 1; i >= 0; i--)
            {
                if (tempResult[i] != 3 || i - 25 < 0)
                {
                    this.result = tempResult;
                    continue;
                }
                // An ETX without an STX 25 bytes earlier is treated as ordinary data, and the scan
                // goes on.
                if (tempResult[i - 25] != 2)
                {
                    continue;
                }

                byte[] checkByte = new byte[1];
                checkByte[0] = tempResult[i - 21];
                // The status byte is ASCII '0' or '1'; any other value leaves IsStable as it was.
                if (checkByte[0] == 48)
                {
                    m_result.IsStable = true;
                }
                else if (checkByte[0] == 49)
                {
                    m_result.IsStable = false;
                }

                // Five ASCII digits with a point inserted after the second: "01234" becomes
                // "01.234", giving a weight of 1.234.
                string weightS = Encoding.ASCII.GetString(new byte[] { tempResult[i - 19], tempResult[i - 18], tempResult[i - 17], tempResult[i - 16], tempResult[i - 15] });
                string tempWeight = weightS.Substring(0, 2);
                string weightB = weightS.Substring(2, 3);
                weightS = tempWeight + "." + weightB;

                // The overload and underload checks compare against the five digits as they
                // stand, without the point.
                if ((tempWeight + weightB).Trim() == "64070")
                {
                    // Overload forces IsStable false even when the status byte said stable.
                    m_result.IsOverLoad = true;
                    m_result.IsStable = false;
                }
                else
                {
                    m_result.IsOverLoad = false;
                }
                if ((tempWeight + weightB).Trim() == 48070.ToString())
                {
                    m_result.IsBelowLoad = true;
                    m_result.IsStable = false;
                }
                else
                {
                    m_result.IsBelowLoad = false;
                }
                if (!string.IsNullOrEmpty(weightS))
                {
                    weight = Convert.ToDecimal(weightS);
                }
                if (weight == 0)
                {
                    m_result.IsZero = true;
                }
                else
                {
                    m_result.IsZero = false;
                }
                m_result.IsSuttle = true;

                // Bytes after the ETX are kept as the start of the next frame. For example, a
                // 30-byte buffer with ETX at index 27 keeps 2 bytes.
                if (tempResult.Length - i > 1)
                {
                    this.result = new byte[tempResult.Length - i - 1];
                    int n = 0;
                    for (int j = i + 1; j < tempResult.Length; j++)
                    {
                        result[n] = tempResult[j];
                        n++;
                    }
                }
                break;
            }

            // When no frame was found, Weight is 0 and the flags keep their defaults.
            this.m_result.Weight = weight;
        }
    }
}
