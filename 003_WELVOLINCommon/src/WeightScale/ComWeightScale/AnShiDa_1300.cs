/*
 * Reads a serial scale through the inherited device calls: it opens by zero-based port index and
 * judges stability by comparing each reading with the one before.
 */
using System;
using WELVOLIN.Models;
using WELVOLIN.Utils;

namespace WELVOLIN.Common.WeightScale.ComWeightScale
{
    public class AnShiDa_1300 : AnShiDa_1500
    {
        public override void OpenMyScale()
        {
            // Strips the COM prefix and subtracts one, so "COM3" becomes port index 2.
            int num = Setting.Com.Replace("COM", "").ToInt() - 1;
            var f = OpenDeviceEx(2, num, Setting.BaudRate);
            if (f)
            {
                InitImplement();
            }
            IsOpened = f;
        }

        decimal weight_last;

        public override WeightResult GetResult()
        {
            m_result = new WeightResult();
            double Wt = 0.0;
            int Z = 0;
            int S = ReadWeight(ref Wt, ref Z);
            // The weight is taken only on status 240; otherwise Weight keeps whatever a new
            // WeightResult holds.
            if (S == 240)
            {
                m_result.Weight = Convert.ToDecimal(Wt);
            }
            // Stable means equal to the previous reading, so the first call compares against
            // weight_last's default of zero.
            m_result.IsStable = weight_last == m_result.Weight;
            weight_last = m_result.Weight;
            m_result.IsZero = m_result.Weight == 0;
            return m_result;
        }
    }
}
