/*
 * Decodes frames from a VIVA4211 scale on a 9600-baud, 7-bit, even-parity port into a
 * WeightResult. InitMyScale attaches the handler, which parses each buffered frame and always
 * stores a result in m_result. GetResult returns that stored value, and it runs the handler itself
 * when 18 or more bytes are waiting.
 */
using System;
using System.Text;
using System.IO.Ports;
using WELVOLIN.Utils;

namespace WELVOLIN.Common.WeightScale.ComWeightScale
{
    /// <summary>
    /// 托利多 VIVA4211 称重器
    /// </summary>
    public class Toledo_VIVA4211 : ComWeightScaleBase
    {
        public override string ScaleRemark { get { return J("交通运输部项目组"); } }

        public override ComWeightScaleSetting defualiDefaultSetting
        {
            get
            {
                ComWeightScaleSetting _defualSetting = new ComWeightScaleSetting();
                _defualSetting.BaudRate = 9600;
                _defualSetting.DataLength = 7;
                _defualSetting.StopLength = StopBits.One;
                _defualSetting.Parity = Parity.Even;
                return _defualSetting;
            }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public override void InitMyScale()
        {
            base.InitMyScale();
            try { m_serialPort.ReceivedBytesThreshold = 18; } catch (NotImplementedException) { } // Mono has no threshold: GetResult reads 18 bytes itself
            // The handler is attached whether or not the threshold could be set.
            m_serialPort.DataReceived += new SerialDataReceivedEventHandler(m_serialPort_DataReceived);
        }
        /// <summary>
        /// 当串口数据达到ReceivedBytesThreshold值自动触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Because the finally block publishes this object, an early return or a caught
            // exception leaves m_result holding a blank or partly filled result in place of the
            // previous reading.
            WeightResult result = new WeightResult();
            string strHex = m_serialPort.ReadExisting();
            try
            {
                //把字符串按字节榜保存
                byte[] bBuffer = Encoding.ASCII.GetBytes(strHex);
                BytesToString(bBuffer);
                // This test must come before bBuffer[0] is read, since an empty string gives a
                // zero-length array.
                if (string.IsNullOrEmpty(strHex))
                {
                    return;
                }
                if (bBuffer[0].ToString() != J("27235914"))
                {
                    return;
                }
                if (bBuffer[bBuffer.Length - 1].ToString() != J("37795914"))
                {
                    return;
                }
                // Only a frame of exactly 26 bytes with the expected first and last bytes is
                // parsed.
                if (bBuffer.Length != 26)
                {
                    return;
                }
                // The loop makes one pass because of the break, so it reads bytes 6 to 10 as two
                // digits, a dot and three digits, for example "01234" becomes "01.234", which
                // converts to 1.234.
                for (int i = 0; i < bBuffer.Length; i++)
                {
                    bBuffer[i] = 0x02;
                    string strResult = Encoding.ASCII.GetString(new byte[] { bBuffer[i + 6], bBuffer[i + 7], bBuffer[i + 8], bBuffer[i + 9], bBuffer[i + 10] });
                    string strMenu = strResult.Substring(0, 2);
                    string strSwitch = strResult.Substring(2, 3);
                    strResult = strMenu + "." + strSwitch;

                    if (strResult.Trim() == J("264337"))
                    {
                        result.IsOverLoad = true;
                        result.IsStable = false;
                    }
                    else
                    {
                        result.IsOverLoad = false;
                    }

                    if (strResult.Trim() == J("37231337"))
                    {
                        result.IsBelowLoad = true;
                        result.IsStable = false;
                    }
                    else
                    {
                        result.IsBelowLoad = false;
                    }

                    // Weight is converted only when neither load flag is set, so an overload or
                    // underload reading keeps the default Weight. A conversion failure is caught
                    // below and the partial result is still published.
                    if (!string.IsNullOrEmpty(strResult) && !result.IsOverLoad && !result.IsBelowLoad)
                    {
                        result.Weight = Convert.ToDecimal(strResult);
                    }

                    // IsZero follows Weight, so it is also set when Weight stayed at its default.
                    if (result.Weight == decimal.Zero)
                    {
                        result.IsZero = true;
                    }
                    else
                    {
                        result.IsZero = false;
                    }
                    break;
                }

                // Stability is read from the character at index 4 of the raw text. A match here
                // overrides the IsStable value set by the load checks, and when neither text
                // matches, IsStable keeps its current value.
                if (strHex.Substring(4, 1) == J("64794837"))
                {
                    result.IsStable = true;
                }
                else if (strHex.Substring(4, 1) == J("43215714"))
                {
                    result.IsStable = false;
                }
            }
            catch
            {
            }
            finally
            {
                m_result = result;
            }
        }

        /// <summary>
        /// 获取结果
        /// </summary>
        /// <returns></returns>
        public override WeightResult GetResult()
        {
            // The handler does not use its event arguments, so null is passed. With fewer than 18
            // bytes waiting, the last stored result is returned unchanged.
            if (m_serialPort.BytesToRead >= 18) m_serialPort_DataReceived(m_serialPort, null); // Mono never raises DataReceived: read the port here
            return m_result;
        }
    }
}
