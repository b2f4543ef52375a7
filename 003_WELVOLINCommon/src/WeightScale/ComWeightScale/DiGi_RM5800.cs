/*
 * Drives a DIGI RM5800 indicator through functions imported from STEScale.dll, with no serial port
 * opened in this class. InitMyScale and OpenMyScale do nothing. Zero and OpenCashBox pass straight
 * to the DLL. GetResult has read_standard fill a 32-byte buffer, then decodes a status byte and
 * two seven-character text fields from it.
 */
using WELVOLIN.Utils;
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace WELVOLIN.Common.WeightScale.ComWeightScale
{
    public class DiGi_RM5800 :ComWeightScaleBase
    {
        #region 调用DLL各个方法
        //读取重量
        [DllImport("STEScale.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int read_standard(byte[] str);
        //打开打印机
        [DllImport("STEScale.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int OpenPrinter();
        //打印文本: FontSize:文本字体大小
        [DllImport("STEScale.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int PrintText(byte[] str, int FontSize);
        //关闭打印机
        [DllImport("STEScale.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int ClosePrinterEx();
        //开始打印作业
        [DllImport("STEScale.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int BeginPrint(int PrintType);
        //打印BMP格式图片
        [DllImport("STEScale.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int PrintBitmap(string bmpFilePath, int LabelAngle);
        //归零
        [DllImport("STEScale.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int send_zero();
        //去皮
        [DllImport("STEScale.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int send_tare(string rbuf);
        //控制开钱箱
        [DllImport("STEScale.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int OpenCashDrawerEx();
        //切纸
        [DllImport("STEScale.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int CutPaper();
        
        #endregion

        ///说明 用于SelectItem 
        public override string ScaleRemark
        {
            get
            {
                return "DIGI地磅表头(RM5800)";
            }
        }


        /// <summary>
        /// 表头数据初始化，对表头进行数据的初始化工作，务必实现
        /// </summary>
        public override void InitMyScale()
        {
            
        }


        /// <summary>
        /// 打开表头连接
        /// </summary>
        public override void OpenMyScale()
        {
            
        }

        /// <summary>
        /// 重置为0
        /// </summary>
        public override void Zero()
        {
            // Calls the native routine directly; its int result is not examined here.
            send_zero();
        }
       
        /// <summary>
        /// 打开钱箱
        /// </summary>
        public override void OpenCashBox()
        {
            OpenCashDrawerEx();
        }

        /// <summary>
        /// 获取表头重量数据
        /// </summary>
        public override WeightResult GetResult()
        {
            m_result = new WeightResult();
            // read_standard writes into this caller-owned buffer. The decoder reads only indexes 0
            // to 15: status at 0, weight at 1 to 7 and tare at 9 to 15.
            byte[] rec = new byte[32]; 
            int i = read_standard(rec);//读取重量值


            // Decoding runs only when read_standard returns 240. Any other return leaves the new
            // WeightResult with its default values, so that reading comes back empty rather than
            // failing.
            if (rec.Length >= 18 && i == 240)
            {
                // Bit 0 of the status byte sets IsStable, bit 1 sets IsZero and bit 2 sets
                // IsSuttle. For example, status 0x05 gives stable, not zero, IsSuttle true.
                byte status = rec[0];

                if ((status & 0x01) == 0x01)
                {
                    m_result.IsStable = true;
                }
                else
                {
                    m_result.IsStable = false;
                }
                if ((status & 0x02) == 0x02)
                {
                    m_result.IsZero = true;
                }
                else
                {
                    m_result.IsZero = false;
                }
                if ((status & 0x04) == 0x04)
                {
                    m_result.IsSuttle = true;
                }
                else
                {
                    m_result.IsSuttle = false;
                }

                // Seven bytes from index 1 are decoded with the system default encoding.
                // Convert.ToDecimal parses them with the current culture's number format and
                // throws a FormatException if the text is not a number, which ends GetResult with
                // that exception.
                string strWeight = Encoding.Default.GetString(rec, 1, 7);
                m_result.Weight = Convert.ToDecimal(strWeight);

                // The tare field starts at index 9, so byte 8 between the two fields is never
                // read.
                string strTare = Encoding.Default.GetString(rec, 9, 7);
                m_result.TareWeight = Convert.ToDecimal(strTare);
            }

            // Each call assigns a fresh object to m_result, so a result handed out by an earlier
            // call is not altered by later reads.
            return m_result;

        }
    }
}
