/*
 * Carries a numeric printer error code with a text description and turns them into a display
 * message.
 */
namespace WELVOLIN.Common.Printer
{
    using System.IO.Ports;
    using System.Runtime.CompilerServices;

    public class PrinterError
    {
        private int intErrorCode;
        private string strErrorDesc;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PrinterError()
        {
        }

        /// <summary>
        /// ErrorCode is set first because its setter overwrites the description; assigning
        /// ErrorDescription afterwards keeps the caller's text instead of the lookup result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PrinterError(int intErrorCode, string strErrorDesc)
        {
            this.ErrorCode = intErrorCode;
            this.ErrorDescription = strErrorDesc;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            string str = null;
            // Code 0 gives a fixed message and code 10 returns the stored description as is. Any
            // other code is formatted with its number, so ErrorCode 5 yields the fixed text with 5
            // inserted.
            if (this.ErrorCode == 0)
            {
                str = "打印机未知状态";
            }
            else if (this.ErrorCode == 10)
            {
                str = this.ErrorDescription;
            }
            else
            {
                str = string.Format("发生未知错误，错误码：{1}", this.ErrorDescription, this.ErrorCode);
            }
            return str;
        }

        public int ErrorCode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.intErrorCode;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Each assignment, even of the same value, re-runs
                // PrinterCommon.GetPrinterErrorDesc and discards any description set earlier.
                this.intErrorCode = value;
                this.ErrorDescription = PrinterCommon.GetPrinterErrorDesc(value);
            }
        }

        public string ErrorDescription
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.strErrorDesc;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.strErrorDesc = value;
            }
        }
    }
}
