using WELVOLIN.Common.Sys;
using WELVOLIN.Utils;

namespace WELVOLIN.POS.Helpers
{
    /// <summary>
    /// Pieces of Helpers.Common that only FrmHangUp and FrmWOrderCar use; declared here, so that no
    /// other file declares them.
    /// </summary>
    public partial class Common
    {
        /// <summary>Action-name suffixes of FrmHangUp's hot keys (WELVOLIN_HotKey.ActionKey = "FrmHangUp" + suffix).</summary>
        public const string HOTKEY_ACT_DELETE = "_Delete";
        public const string HOTKEY_ACT_HELPER = "_Helper";

        /// <summary>The scale-barcode format in use: the setting BalanceCodeType.</summary>
        public static string ScaleBarcodeFormat
        {
            get { return SystemParas.Instance.BalanceCodeType ?? ""; }
        }

        /// <summary>A weight or price cut from a scale barcode, as a decimal (0 when it is no number).</summary>
        public static decimal ConvertDecimalValue(string strValue)
        {
            return strValue.ToDecimal();
        }
    }
}
