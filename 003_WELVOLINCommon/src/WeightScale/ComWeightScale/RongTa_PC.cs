/*
 * Reads weight frames from a serial-port scale at 19200 baud with 8 data bits, one stop bit and no
 * parity. InitMyScale hooks the port. Each batch of received bytes becomes a hex string, is
 * checked for a leading 7E and a trailing A, and is decoded into the WeightResult kept in
 * m_result. GetResult returns that last result, and parses waiting bytes itself when 11 or more
 * are pending.
 */
using System;
using System.Text;
using System.IO.Ports;
using System.Runtime.CompilerServices;

namespace WELVOLIN.Common.WeightScale.ComWeightScale
{
    public class RongTa_PC : ComWeightScaleBase
    {

        /// <summary>
        /// 地磅类型备注
        /// </summary>
        
public override string ScaleRemark
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "普通地磅";
            }
        }

        /// <summary>
        /// 默认设置
        /// </summary>
        
public override ComWeightScaleSetting defualiDefaultSetting
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                
// A new settings object is built on every get, so changing one copy leaves later defaults
// untouched.
return new ComWeightScaleSetting()
                {
                    BaudRate = 19200,
                    DataLength = 8,
                    StopLength = StopBits.One,
                    Parity = Parity.None
                };
            }
        }

        /// <summary>
        /// 初始化地磅
        /// </summary>
        
[MethodImpl(MethodImplOptions.NoInlining)]
        public 
override void InitMyScale()
        {
            
base.InitMyScale();


            
try { m_serialPort.ReceivedBytesThreshold = 11; } catch (NotImplementedException) { } // Mono has no threshold: GetResult reads 11 bytes itself
            
m_serialPort.DataReceived += new SerialDataReceivedEventHandler(m_serialPort_DataReceived);
       }
        


        /// <summary>
        /// 接受数据
        /// </summary>
        
[MethodImpl(MethodImplOptions.NoInlining)]
        private 
void m_serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // The result starts empty, so a frame that fails the marker checks still replaces
            // m_result with a blank reading.
            WeightResult result = new WeightResult();
            
string strRec = m_serialPort.ReadExisting();
            
string strData = StringToHex(strRec);
            
try
            {
                
if (!string.IsNullOrWhiteSpace(strData))
                {
                    // A frame shorter than 17 hex digits can pass this check but then throws in a
                    // Substring call below, and the catch records it in ErrMsg.
                    if (strData.Length >= 2 && string.Equals(strData.Substring(0, 2), "7E") && string.Equals(strData.Substring(strData.Length - 1), "A"))
                    {
                        // The 12 hex digits after 7E are six ASCII bytes. For example,
                        // "303132333435" becomes "012345".
                        string dataStr = strData.Substring(2, 12);
                        byte[] data = new byte[dataStr.Length / 2];
                        for (int i = 0; i < dataStr.Length / 2; i++)
                        {
                            // Takes the i-th pair of hex digits. The space is inserted after the
                            // pair, so it does not change it.
                            byte data_0 = Convert.ToByte(dataStr.Insert(i * 2 + 2, " ").Substring(i * 2, 2), 16);
                            data[i] = data_0;
                        }
                        string weightStr = Encoding.ASCII.GetString(data);
                        // "012345" becomes "012.345" and parses as 12.345, so there are always
                        // three digits before the point.
                        weightStr = weightStr.Insert(3, ".");

                        result.Weight = Convert.ToDecimal(weightStr);

                        // The status byte is the two hex digits at offset 15. The values 01, 03,
                        // 05 and 07 mean stable, 05 also means overload, and 03 and 07 also mean
                        // zero.
                        result.IsStable = string.Equals(strData.Substring(15, 2), "01") ||
                                 string.Equals(strData.Substring(15, 2), "03") ||
                                 string.Equals(strData.Substring(15, 2), "05") ||
                                 string.Equals(strData.Substring(15, 2), "07");
                        result.IsOverLoad = string.Equals(strData.Substring(15, 2), "05");
                        result.IsZero = string.Equals(strData.Substring(15, 2), "03") ||
                                          string.Equals(strData.Substring(15, 2), "07");
                    }
                }
            }
            
catch (Exception ex)
            {
                result.ErrMsg = ex.Message;
            }
            m_result = result;
        }

        /// <summary>
        /// 获取地磅当前读数
        /// </summary>
        
[MethodImpl(MethodImplOptions.NoInlining)]
        public 
override WeightResult GetResult()
        {
            
// Passing null event args is harmless because the handler never reads e.
if (m_serialPort.BytesToRead >= 11) m_serialPort_DataReceived(m_serialPort, null); // Mono never raises DataReceived: read the port here
return m_result;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        
[MethodImpl(MethodImplOptions.NoInlining)]
        public RongTa_PC()
        {
        }
    }
}
