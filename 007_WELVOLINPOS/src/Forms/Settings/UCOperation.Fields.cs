/*
 * Declares the panels, labels, check boxes, radio buttons and combo boxes of the operation
 * settings page, and fills its three timing combo boxes with value/text pairs. InitSources assigns
 * to the Source of controls held in these fields, so it can only run once those controls exist;
 * before that the fields are null and the first assignment throws.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using WELVOLIN.Controls.Controls;

namespace WELVOLIN.POS.Forms.Settings
{
    // The controls that UCOperation.Designer.cs creates and no part declares, and the item lists
    // of its three combo boxes (the designer leaves their Source empty).
    public partial class UCOperation
    {
        private Panel panelContent;
        private Panel panelImportGoods;
        private UCBtnExt btnImportGoods;
        private Panel panelHandAutoSelect;
        private UCComboBox cboHandAutoSelectTime;
        private Label lblHandAutoSelectTime;
        private UCCheckBox chbHandAutoSelect;
        private Panel panelCarType;
        private UCRadioButton rdoCarType2;
        private UCRadioButton rdoCarType1;
        private Label lblCarType;
        private Panel panelAutoAcceptWOrder;
        private UCCheckBox chbAutoAcceptWOrder;
        private Panel panelShiftToLogin;
        private UCCheckBox chbShiftToLogin;
        private Panel panelShiftClearHang;
        private UCCheckBox chbShiftClearHang;
        private Panel panelPayedClose;
        private UCComboBox cboPayedCloseTime;
        private Label lblPayedCloseTime;
        private UCCheckBox chbPayedClose;
        private Panel panelPrintPayOne;
        private UCCheckBox chbPrintPayOne;
        private Panel panelPlayOrderAudio;
        private UCCheckBox chbPlayOrderAudio;
        private Panel panelAutoDownNullGoods;
        private UCCheckBox chbAutoDownNullGoods;
        private Panel panelAutoDownScale;
        private UCCheckBox chbAutoDownScale;
        private Panel panelUsePrinter;
        private UCCheckBox chbUsePrinter;
        private Panel panelStandbyMoney;
        private UCCheckBox chbStandbyMoney;
        private Panel panelAutoClearDataTime;
        private Label lblAutoClearDataTime;
        private Panel panelAutoCheckTime;
        private Panel panelAutoRunSystem;
        private Panel panelCheckPayTime;
        private UCComboBox cboCheckPayTime;
        private Label lblCheckPayTime;

        /// <summary>
        /// Each pair keeps the bare number as the key, which is the value the combo box selects,
        /// and appends a unit character for display; for example 5 becomes key "5" and text "5秒".
        /// </summary>
        private void InitSources()
        {
            var lstSeconds = new List<KeyValuePair<string, string>>();
            foreach (var i in new[] { 5, 10, 15, 30, 60 })
            {
                lstSeconds.Add(new KeyValuePair<string, string>(i.ToString(), i + "秒"));
            }
            cboPayedCloseTime.Source = lstSeconds;
            // Gets its own List built from the same pairs, so the two combo boxes never share one
            // list instance; adding to or clearing one Source leaves the other unchanged.
            cboHandAutoSelectTime.Source = new List<KeyValuePair<string, string>>(lstSeconds);
            var lstCount = new List<KeyValuePair<string, string>>();
            foreach (var i in new[] { 10, 20, 30, 60, 90 })
            {
                lstCount.Add(new KeyValuePair<string, string>(i.ToString(), i + "次"));
            }
            // The keys here are "10" through "90", so a saved value outside 10, 20, 30, 60 or 90
            // has no matching entry.
            cboCheckPayTime.Source = lstCount;
        }
    }
}
