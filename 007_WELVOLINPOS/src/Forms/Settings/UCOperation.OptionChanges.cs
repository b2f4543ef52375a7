/*
 * Handlers of the operation settings page turn each checkbox, radio button or drop-down change
 * into a one-entry dictionary and pass it to SavePara. The dictionary is keyed by the name of a
 * SystemParas property, and SavePara is called only when the new value differs from the one held
 * in SystemParas.Instance. Checkbox states become "1" or "0", drop-downs pass the text of their
 * SelectedValue, and the car type radio pair writes "1" or "2". Some handlers also enable or
 * disable a dependent control, and a car type change also asks the main form to reset its car
 * type.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WELVOLIN.Common;
using WELVOLIN.Common.Sys;
using WELVOLIN.Bll;
using WELVOLIN.Utils;

namespace WELVOLIN.POS.Forms.Settings
{
    public partial class UCOperation : UserControl
    {
        /// <summary>
        /// Saves the auto-down-scale flag; the dependent empty-goods checkbox stays editable only
        /// while this box is checked.
        /// </summary>
        private void chbAutoDownScale_CheckedChanged(object sender, EventArgs e)
        {
            // The enable state is set before the comparison, so it follows the checkbox even when
            // nothing is saved.
            chbAutoDownNullGoods.Enabled = chbAutoDownScale.Checked;
            Dictionary<string, string> data = new Dictionary<string, string>();
            // Checkbox settings are stored as the strings "1" (on) and "0" (off), the form that
            // the readers of SystemParas (ToBool) take.
            data[nameof(SystemParas.Operation_AutoDownScale)] = (chbAutoDownScale.Checked ? 1 : 0).ToString();


            // Comparing with the value already held skips redundant writes: stored "1" with
            // Checked true gives "1" == "1", so SavePara is not called.
            if (SystemParas.Instance.Operation_AutoDownScale != data[nameof(SystemParas.Operation_AutoDownScale)])
            {
                SavePara(data, false);
            }
        }

        /// <summary>
        /// Same pattern as the scale flag, but this handler changes no other control's state.
        /// </summary>
        private void chbAutoDownNullGoods_CheckedChanged(object sender, EventArgs e)
        {
            Dictionary<string, string> data = new Dictionary<string, string>();
            data[nameof(SystemParas.Operation_AutoDownNullGoods)] = (chbAutoDownNullGoods.Checked ? 1 : 0).ToString();

            if (SystemParas.Instance.Operation_AutoDownNullGoods != data[nameof(SystemParas.Operation_AutoDownNullGoods)])
            {
                SavePara(data, false);
            }
        }

        /// <summary>
        /// 交班后退出到登陆界面
        /// </summary>
        private void chbShiftToLogin_CheckedChanged(object sender, EventArgs e)
        {
            // The key comes from nameof, so it is the property name itself, here
            // "Operation_ShiftToLogin".
            Dictionary<string, string> data = new Dictionary<string, string>();
            data[nameof(SystemParas.Operation_ShiftToLogin)] = (chbShiftToLogin.Checked ? 1 : 0).ToString();

            if (SystemParas.Instance.Operation_ShiftToLogin != data[nameof(SystemParas.Operation_ShiftToLogin)])
            {
                SavePara(data, false);
            }
        }


        /// <summary>
        /// Unchecking while "1" is stored gives "0", which differs, so the new value is saved.
        /// </summary>
        private void chbUsePrinter_CheckedChanged(object sender, EventArgs e)
        {
            Dictionary<string, string> data = new Dictionary<string, string>();
            data[nameof(SystemParas.Operation_UsePrinter)] = (chbUsePrinter.Checked ? 1 : 0).ToString();
            if (SystemParas.Instance.Operation_UsePrinter != data[nameof(SystemParas.Operation_UsePrinter)])
            {
                SavePara(data, false);
            }
        }


        private void chbPlayOrderAudio_CheckedChanged(object sender, EventArgs e)
        {
            Dictionary<string, string> data = new Dictionary<string, string>();
            data[nameof(SystemParas.Operation_PlayOrderAudio)] = (chbPlayOrderAudio.Checked ? 1 : 0).ToString();

            if (SystemParas.Instance.Operation_PlayOrderAudio != data[nameof(SystemParas.Operation_PlayOrderAudio)])
            {
                SavePara(data, false);
            }
        }

        /// <summary>
        /// 打印单笔小票
        /// </summary>
        private void chbPrintPayOne_CheckedChanged(object sender, EventArgs e)
        {
            Dictionary<string, string> data = new Dictionary<string, string>();
            data[nameof(SystemParas.Operation_PrintPayOne)] = (chbPrintPayOne.Checked ? 1 : 0).ToString();

            if (SystemParas.Instance.Operation_PrintPayOne != data[nameof(SystemParas.Operation_PrintPayOne)])
            {
                SavePara(data, false);
            }
        }

        /// <summary>
        /// 已付款订单扫描到期自动关闭
        /// </summary>
        private void chbPayedClose_CheckedChanged(object sender, EventArgs e)
        {
            // The dictionary is built before the enable step but only filled and saved afterwards.
            Dictionary<string, string> data = new Dictionary<string, string>();

            // The close-time drop-down is editable only while auto-close is on; turning it off
            // leaves the stored close time untouched, since this handler writes only
            // Operation_PayedClose.
            if (!chbPayedClose.Checked)
            {
                cboPayedCloseTime.Enabled = false;
            }
            else
            {
                cboPayedCloseTime.Enabled = true;
            }
            data[nameof(SystemParas.Operation_PayedClose)] = (chbPayedClose.Checked ? 1 : 0).ToString();

            if (SystemParas.Instance.Operation_PayedClose != data[nameof(SystemParas.Operation_PayedClose)])
            {
                SavePara(data, false);
            }

        }

        private void cboPayedCloseTime_SelectedChangedEvent(object sender, EventArgs e)
        {
            Dictionary<string, string> data = new Dictionary<string, string>();
            // The selected value's ToString result is what is compared and stored, so the
            // comparison is on text, not on a number.
            data[nameof(SystemParas.Operation_PayedCloseTime)] = cboPayedCloseTime.SelectedValue.ToString();
            if (SystemParas.Instance.Operation_PayedCloseTime != data[nameof(SystemParas.Operation_PayedCloseTime)])
            {
                SavePara(data, false);
            }
        }

        /// <summary>
        /// 取消挂单清除会员
        /// </summary>
        private void chbShiftClearHang_CheckedChanged(object sender, EventArgs e)
        {
            Dictionary<string, string> data = new Dictionary<string, string>();
            data[nameof(SystemParas.Operation_ShiftClearHang)] = (chbShiftClearHang.Checked ? 1 : 0).ToString();

            if (SystemParas.Instance.Operation_ShiftClearHang != data[nameof(SystemParas.Operation_ShiftClearHang)])
            {
                SavePara(data, false);
            }
        }

        /// <summary>
        /// 交班金额保持
        /// </summary>
        private void chbStandbyMoney_CheckedChanged(object sender, EventArgs e)
        {
            Dictionary<string, string> data = new Dictionary<string, string>();
            data[nameof(SystemParas.Operation_StandbyMoney)] = (chbStandbyMoney.Checked ? 1 : 0).ToString();

            if (SystemParas.Instance.Operation_StandbyMoney != data[nameof(SystemParas.Operation_StandbyMoney)])
            {
                SavePara(data, false);
            }
        }

        /// <summary>
        /// 自动接单
        /// </summary>
        private void chbAutoAcceptWOrder_CheckedChanged(object sender, EventArgs e)
        {
            Dictionary<string, string> data = new Dictionary<string, string>();
            data[nameof(SystemParas.Operation_AutoAcceptWOrder)] = (chbAutoAcceptWOrder.Checked ? 1 : 0).ToString();

            if (SystemParas.Instance.Operation_AutoAcceptWOrder != data[nameof(SystemParas.Operation_AutoAcceptWOrder)])
            {
                SavePara(data, false);
            }
        }

        /// <summary>
        /// Moving the selection in a radio pair raises CheckedChanged on both buttons; the button
        /// losing its check returns here, so only the newly checked one writes.
        /// </summary>
        private void rdoCarType1_CheckedChanged(object sender, EventArgs e)
        {
            if (!rdoCarType1.Checked)
            {
                return;
            }
            Dictionary<string, string> data = new Dictionary<string, string>();
            // Past the early return Checked is true, so the value written is always "1".
            data[nameof(SystemParas.Operation_CarType)] = (rdoCarType1.Checked ? "1" : "2");

            // An unchanged value returns before both the save and the main form reset.
            if (SystemParas.Instance.Operation_CarType == data[nameof(SystemParas.Operation_CarType)])
            {
                return;
            }

            SavePara(data, false);
            // Invoke runs the reset synchronously on the thread that owns this control, after
            // SavePara has returned; the ?. skips the call when no main form is set.
            this.Invoke(new MethodInvoker(() =>
            {
                Helpers.Common.FrmMain?.ResetCarType();
            }));

        }

        private void rdoCarType2_CheckedChanged(object sender, EventArgs e)
        {
            if (!rdoCarType2.Checked)
            {
                return;
            }
            Dictionary<string, string> data = new Dictionary<string, string>();
            // Mirror of the first radio handler: past its guard this always writes "2".
            data[nameof(SystemParas.Operation_CarType)] = (rdoCarType2.Checked ? "2" : "1");

            if (SystemParas.Instance.Operation_CarType == data[nameof(SystemParas.Operation_CarType)])
            {
                return;
            }

            SavePara(data, false);
            this.Invoke(new MethodInvoker(() =>
            {
                Helpers.Common.FrmMain?.ResetCarType();
            }));
        }

        private void btnImportGoods_BtnClick(object sender, EventArgs e)
        {
            // Opens the import dialog modally, owned by the form hosting this control; no setting
            // is saved here.
            new FrmImportGoods().ShowDialog(this.FindForm());
        }

        private void chbHandAutoSelect_CheckedChangeEvent(object sender, EventArgs e)
        {
            Dictionary<string, string> data = new Dictionary<string, string>();
            // Stored under HandAutoSelect, without the Operation_ prefix, but with the same
            // "1"/"0" form and compare-before-save rule.
            data[nameof(SystemParas.HandAutoSelect)] = (chbHandAutoSelect.Checked ? 1 : 0).ToString();

            if (SystemParas.Instance.HandAutoSelect != data[nameof(SystemParas.HandAutoSelect)])
            {
                SavePara(data, false);
            }
        }

        /// <summary>
        /// Unlike the auto-close flag, the hand auto-select flag handler does not enable or disable
        /// this drop-down.
        /// </summary>
        private void cboHandAutoSelectTime_SelectedChangedEvent(object sender, EventArgs e)
        {
            Dictionary<string, string> data = new Dictionary<string, string>();
            data[nameof(SystemParas.HandAutoSelectTime)] = cboHandAutoSelectTime.SelectedValue.ToString();
            if (SystemParas.Instance.HandAutoSelectTime != data[nameof(SystemParas.HandAutoSelectTime)])
            {
                SavePara(data, false);
            }
        }

        private void chbCheckPayTime_SelectedChangedEvent(object sender, EventArgs e)
        {
            Dictionary<string, string> data = new Dictionary<string, string>();
            // This handler reads cboCheckPayTime's selected value and stores it as CheckPayTime.
            data[nameof(SystemParas.CheckPayTime)] = cboCheckPayTime.SelectedValue.ToString();
            if (SystemParas.Instance.CheckPayTime != data[nameof(SystemParas.CheckPayTime)])
            {
                SavePara(data, false);
            }
        }
    }
}
