/*
 * Converts whatever text the serial port has buffered to hex with StringToHex and splits it on the
 * letter 'A' into pieces, carrying a short trailing piece over to the next call in weight_1. The
 * last piece of at least 45 characters is decoded into a comma-separated ASCII record whose fields
 * set weight, tare and the stable, net and zero flags on m_result.
 */
using System;
using System.Text;
using System.IO.Ports;
using WELVOLIN.Models;
using WELVOLIN.Utils;
using log4net;

namespace WELVOLIN.Common.WeightScale.ComWeightScale
{
    /// <summary>
    /// 托利多电子秤
    /// </summary>
    public class Pris : ComWeightScaleBase
    {
        public override ComWeightScaleSetting defualiDefaultSetting
        {
            get
            {
                ComWeightScaleSetting tSetting = new ComWeightScaleSetting();
                tSetting.BaudRate = 9600;
                tSetting.DataLength = 8;
                tSetting.StopLength = StopBits.One;
                tSetting.Parity = Parity.None;
                return tSetting;
            }
        }
        public override string ScaleRemark
        {
            get
            {
                return "托利多细分称4765手动最高位置三个白点亮波特率：9600 数据位：8 版本：8";
            }
        }
        /// <summary>
        /// Holds an incomplete piece from the previous read. It is put in front of the next read so
        /// that a frame split across two reads is joined again.
        /// </summary>
        private string weight_1 = string.Empty;

        /// <summary>
        /// A new result is built on every call, so a read with no complete frame returns a result
        /// with only its default values.
        /// </summary>
        public override WeightResult GetResult()
        {
            m_result = new WeightResult();
            GetWeight(m_serialPort.ReadExisting());
            return m_result;
        }

        private void GetWeight(string resultByte)
        {
            string[] str2 = null;
            resultByte = StringToHex(resultByte);
            if (weight_1.Length > 0)
            {
                resultByte = weight_1 + resultByte;
                weight_1 = "";
            }
            string[] str1 = resultByte.Split(new char[] { 'A' }, StringSplitOptions.RemoveEmptyEntries);
            // A lone piece shorter than 44 characters is kept whole for the next read and reported
            // as unstable.
            if (str1.Length <= 1 && str1[0].Length < 44)
            {
                weight_1 = str1[0];
                m_result.IsStable = false;
                return;
            }
            int j = str1.Length - 1;
            // The loop walks back past short trailing pieces and leaves weight_1 holding the
            // earliest piece of that run.
            while (j >= 0 && str1[j].Length < 45)
            {
                weight_1 = str1[j];
                j--;
            }
            if (j < 0)
            {
                return;
            }
            // Skips the first character and takes 42 hex digits, which become 21 bytes.
            resultByte = str1[j].Substring(1, 42);

            byte[] tempByte = new byte[resultByte.Length / 2];
            for (int i = 0; i < resultByte.Length / 2; i++)
            {
                byte b = Convert.ToByte(resultByte.Substring(i * 2, 2), 16);
                tempByte[i] = b;
            }
            string str = Encoding.ASCII.GetString(tempByte);
            str2 = str.Split(new char[] { ',' });
            m_result.Weight = Convert.ToDecimal(str2[4]);
            m_result.TareWeight = Convert.ToDecimal(str2[3]);
            if (str2[1].Equals("01"))
            {
                m_result.IsStable = true;
            }
            else
            {
                m_result.IsStable = false;
            }
            if (m_result.TareWeight > 0)
            {
                m_result.IsSuttle = true;
            }
            else
            {
                m_result.IsSuttle = false;
            }
            // For example, a tare of 5 and a weight of -5 sum to 0, so the result counts as zero.
            if (m_result.Weight == 0 || m_result.TareWeight + m_result.Weight == 0 || str2[0] == "01")
            {
                m_result.IsZero = true;
            }
            else
            {
                m_result.IsZero = false;
            }
            return;
        }

    }
}
