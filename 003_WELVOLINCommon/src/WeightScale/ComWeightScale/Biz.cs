/*
 * Wraps the native Biz_opos.dll scale functions. Opening initialises the scale and counts as
 * opened only on return code 0. Zero and tare pass straight through, and each reading maps the
 * native state code onto the WeightResult flags. Printer functions from the same library are
 * declared alongside.
 */
using System;
using System.Runtime.InteropServices;
using WELVOLIN.Models;

namespace WELVOLIN.Common.WeightScale.ComWeightScale
{
    public class Biz : ComWeightScaleBase
    {
        [DllImport("Biz_opos.dll")]
        public static extern int InitScale();

        [DllImport("Biz_opos.dll")]
        public static extern int CloseScale();
        
        [DllImport("Biz_opos.dll")]
        public static extern int GetCurrentWeightAndState(ref double curWeight,ref int state);

        [DllImport("Biz_opos.dll")]
        public static extern int ZeroScale();

        [DllImport("Biz_opos.dll")]
        public static extern int SetTare();

        [DllImport("Biz_opos.dll")]
        public static extern int InitPrinter();

        /// <summary>
        /// EntryPoint binds the native ClosePrinter export under the C# name Close_Printer.
        /// </summary>
        [DllImport("Biz_opos.dll", EntryPoint = "ClosePrinter")]
        public static extern int Close_Printer();

        [DllImport("Biz_opos.dll")]
        public static extern int PrintText(string str, int FontSize);

        [DllImport("Biz_opos.dll")]
        public static extern int BeginPrint(int PrintType);

        [DllImport("Biz_opos.dll")]
        public static extern int PrintBitmap(string filePath);

       

        public override string ScaleRemark
        {
            get { return ("11111Biz"); }
        }
       

        public override void InitMyScale()
        {
            
        }

        public override void OpenMyScale()
        {           
            int ret = InitScale();
            // Any nonzero return from InitScale leaves the scale marked not opened.
            IsOpened = (ret == 0);       
        }

        public override void CloseMyScale()
        {
            CloseScale();
            // IsOpened is cleared whatever CloseScale returns.
            IsOpened = false;
        }
              

        public override void Zero()
        {
            ZeroScale();
        }

        public override void Tare()
        {
            SetTare();
        }

        public override WeightResult GetResult()
        {
            m_result = new WeightResult();

            double Wt = 0;
            int Stt = 0;
            int nRet = GetCurrentWeightAndState(ref Wt, ref Stt);
            // A failed read reports IsZero false, and the other fields keep a new WeightResult's
            // values.
            m_result.IsZero = false;
            if (nRet == 0)
            {
                m_result.Weight = Convert.ToDecimal(Wt);
                // Only state 4 counts as unstable; 3 sets zero, 2 below load, 5 over load, so
                // state 3 gives a stable zero reading.
                m_result.IsStable = (Stt != 4);
                m_result.IsZero = (Stt == 3);
                m_result.IsBelowLoad = (Stt == 2);
                m_result.IsOverLoad = (Stt == 5);
            }
            return m_result;
        }
              
    }
}
