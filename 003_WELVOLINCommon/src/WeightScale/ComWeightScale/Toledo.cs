/*
 * Reads weight from a scale through a native library loaded by P/Invoke, and also zeroes the scale
 * and opens the cash drawer. GetResult calls read_standard_stdcall to fill a 32-byte buffer.
 * Return code -2 sets the overload flag and -1 the underload flag, each with a beep. Code 240
 * decodes status bits and text fields for weight and tare. InitMyScale and OpenMyScale do nothing,
 * so reading needs no setup call from this class.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;


namespace WELVOLIN.Common.WeightScale.ComWeightScale
{
    /// <summary>
    /// 美洲
    /// </summary>
    public class Toledo : ComWeightScaleBase
    {

        [DllImport("pos_ad_dll.dll")]
        public static extern int read_baseinfo(byte[] buf);
         
        [DllImport("pos_ad_dll.dll")]
        public static extern int read_standard_stdcall(byte[] str);

        [DllImport("pos_ad_dll.dll")]
        public static extern int OpenPrinter();

        [DllImport("pos_ad_dll.dll")]
        public static extern int ClosePrinterEx();

        [DllImport("pos_ad_dll.dll")]
        public static extern int SetScaleType(int scaleType);


        [DllImport("pos_ad_dll.dll")]
        public static extern int BeginPrint(int PrintType);

        [DllImport("pos_ad_dll.dll")]
        public static extern int SetInvoiceParameter(int HeaderReserveRows, int DataRows);

        [DllImport("pos_ad_dll.dll")]
        public static extern int PrintText(string str, int FontSize);

        [DllImport("pos_ad_dll.dll")]
        public static extern int PrintTextByPaperWidth(string str, int FontSize, int PaperWidth);

        [DllImport("pos_ad_dll.dll")]
        public static extern int SetPrintContrast(int Contrast);

        [DllImport("pos_ad_dll.dll")]
        public static extern int PrintBitmapFile(string bmpFilePath, int LabelAngle);

        [DllImport("pos_ad_dll.dll")]////置零//美标以下函数 有效
        public static extern int send_zero();

        [DllImport("pos_ad_dll.dll")]
        public static extern int send_pre_tare(byte[] str);

        [DllImport("pos_ad_dll.dll")]
        public static extern int set_tare_bykey(byte[] str);

        [DllImport("pos_ad_dll.dll")]//清皮
        public static extern int clear_tare(byte[] str);

        [DllImport("pos_ad_dll.dll")]
        public static extern int OpenCashDrawerEx();


        [DllImport("Kernel32.dll")]
        public static extern int Beep(int dw, int du);

        public override string ScaleRemark
        {
            get { return "托利多(美标)"; }
        }

        public override void InitMyScale()
        {

        }

        public override void OpenMyScale()
        {
        }

        public override WeightResult GetResult()
        {
            // Each call builds a fresh result, so flags and weights from the previous reading
            // never carry over.
            m_result = new WeightResult();

            byte[] buffer = new byte[32];
            int read_result=-1;
            // Only the return code picks the branch below. Any code other than -2, -1 or 240
            // returns a result with every field at its default.
            read_result = read_standard_stdcall(buffer);

            if(buffer.Length<18)
            {
                return m_result;
            }
            if (read_result == -2)
            {
                m_result.IsOverLoad = true;
                // Kernel32 Beep takes a frequency in hertz and a duration in milliseconds, so this
                // is a 1000 Hz tone for 100 ms.
                Beep(1000, 100);
                return m_result;
            }
            if (read_result == -1)
            {              
                m_result.IsBelowLoad = true;
                Beep(1000, 100);
                return m_result;
            }
            if (read_result == 240)
            {               
                // Byte 0 holds the flags: bit 0 means stable, bit 1 means zero and bit 2 sets
                // IsSuttle. For example, 0x05 gives stable and IsSuttle true, and zero false.
                byte statusByte = buffer[0];
                if ((statusByte & 0x01) == 1)
                {
                    m_result.IsStable = true;
                }
                else
                {
                    m_result.IsStable = false;
                }

                if ((statusByte & 0x02) == 2)
                {
                    m_result.IsZero = true;
                }
                else
                {
                    m_result.IsZero = false;
                }

                if ((statusByte & 0x04) == 4)
                {
                    m_result.IsSuttle = true;
                }
                else
                {
                    m_result.IsSuttle = false;
                }
                // Bytes 1 to 7 hold the weight text and bytes 9 to 15 the tare text, and byte 8 is
                // skipped. Convert.ToDecimal parses with the current culture and throws if a field
                // is not a number.
                string p1 = Encoding.Default.GetString(buffer, 1, 7);
                m_result.Weight = Convert.ToDecimal(p1);
                string p2 = Encoding.Default.GetString(buffer, 9, 7);
                m_result.TareWeight = Convert.ToDecimal(p2);
            }
            return m_result;
        }

        public override void Zero()
        {
            // The return code of send_zero is ignored, so a failed zero is not reported.
            send_zero();
        }

        public override void OpenCashBox()
        {
            // The native return code is ignored here too.
            OpenCashDrawerEx();
        }
    }
}
