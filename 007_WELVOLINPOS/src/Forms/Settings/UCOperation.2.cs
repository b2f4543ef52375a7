using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WELVOLIN.Common;
using WELVOLIN.POS.Utils;
using WELVOLIN.Bll;
using WELVOLIN.POS.Common;
using WELVOLIN.Utils;

namespace WELVOLIN.POS.Forms.Settings
{
    public partial class UCOperation : UserControl
    {
        private void chbAutoDownScale_CheckedChanged(object sender, EventArgs e)
        {
            // Goods auto-update can only be edited while VIP auto-downscale is on. Its own stored
            // value is left as it is.
            cbAutoUpdateGoods.Enabled = cbAutoDownScaleVIP.Checked;
            Dictionary<string, string> data = new Dictionary<string, string>();
            // Checkbox settings are stored as the strings "1" (on) and "2" (off). Checked gives
            // "1" and unchecked gives "2". Every comparison against AppClient.Instance.Settings
            // depends on this encoding.
            data[AppConfig.PARA_AUTO_DOWNSCALE_VIP] = (cbAutoDownScaleVIP.Checked ? 1 : 2).ToString();


            // The value is saved only when it differs from the current setting, so events raised
            // when the stored state is written back into the controls do not save it again.
            if (AppClient.Instance.Settings.AutoDownScaleVIP != data[AppConfig.PARA_AUTO_DOWNSCALE_VIP])
            {
                // The second argument is false in every handler here.
                SavePara(data, false);
            }
        }

        private void chbAutoDownNullGoods_CheckedChanged(object sender, EventArgs e)
        {
            Dictionary<string, string> data = new Dictionary<string, string>();
            data[AppConfig.PARA_AUTO_UPDATE_GOODS] = (cbAutoUpdateGoods.Checked ? 1 : 2).ToString();

            if (AppClient.Instance.Settings.AutoUpdateGoods != data[AppConfig.PARA_AUTO_UPDATE_GOODS])
            {
                SavePara(data, false);
            }
        }

        /// <summary>
        /// 交班后退出到登陆界面
        /// </summary>
        private void chbShiftToLogin_CheckedChanged(object sender, EventArgs e)
        {
            Dictionary<string, string> data = new Dictionary<string, string>();
            data[AppConfig.PARA_SHIFT_TO_LOGIN] = (cbShiftToLogin.Checked ? 1 : 2).ToString();

            if (AppClient.Instance.Settings.ShiftToLogin != data[AppConfig.PARA_SHIFT_TO_LOGIN])
            {
                SavePara(data, false);
            }
        }


        private void chbUsePrinter_CheckedChanged(object sender, EventArgs e)
        {
            Dictionary<string, string> data = new Dictionary<string, string>();
            data[AppConfig.PARA_USE_PRINTER] = (cbUsePrinter.Checked ? 1 : 2).ToString();
            if (AppClient.Instance.Settings.UsePrinter != data[AppConfig.PARA_USE_PRINTER])
            {
                SavePara(data, false);
            }
        }


        private void chbPlayOrderAudio_CheckedChanged(object sender, EventArgs e)
        {
            Dictionary<string, string> data = new Dictionary<string, string>();
            data[AppConfig.PARA_PLAY_ORDER_AUDIO] = (cbPlayOrderAudio.Checked ? 1 : 2).ToString();

            if (AppClient.Instance.Settings.PlayOrderAudio != data[AppConfig.PARA_PLAY_ORDER_AUDIO])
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
            data[AppConfig.PARA_PRINT_PAY_ONE] = (cbPrintPayOne.Checked ? 1 : 2).ToString();

            if (AppClient.Instance.Settings.PrintPayOne != data[AppConfig.PARA_PRINT_PAY_ONE])
            {
                SavePara(data, false);
            }
        }

        /// <summary>
        /// 已付款订单扫描到期自动关闭
        /// </summary>
        private void chbPayedClose_CheckedChanged(object sender, EventArgs e)
        {
            Dictionary<string, string> data = new Dictionary<string, string>();

            if (!cbPayedClose.Checked)
            {
                // The close-time picker is enabled only while auto-close is on. The stored minutes
                // stay unchanged when it is disabled.
                cboPayedCloseTime.Enabled = false;
            }
            else
            {
                cboPayedCloseTime.Enabled = true;
            }
            data[AppConfig.PARA_PAYED_CLOSE] = (cbPayedClose.Checked ? 1 : 2).ToString();

            if (AppClient.Instance.Settings.PayedClose != data[AppConfig.PARA_PAYED_CLOSE])
            {
                SavePara(data, false);
            }

        }

        private void cboPayedCloseTime_SelectedChangedEvent(object sender, EventArgs e)
        {
            Dictionary<string, string> data = new Dictionary<string, string>();
            // SelectedValue throws a NullReferenceException here when nothing is selected. The
            // saved string is the bound value, not the displayed text.
            data[AppConfig.PARA_PAYED_CLOSE_MINUTE] = cboPayedCloseTime.SelectedValue.ToString();
            if (AppClient.Instance.Settings.PayedCloseMinute != data[AppConfig.PARA_PAYED_CLOSE_MINUTE])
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
            data[AppConfig.PARA_CANCEL_CLEAR_VIP] = (cbShiftClearHang.Checked ? 1 : 2).ToString();

            if (AppClient.Instance.Settings.CancelClearVIP != data[AppConfig.PARA_CANCEL_CLEAR_VIP])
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
            data[AppConfig.PARA_SHIFT_KEEP_MONEY] = (chbStandbyMoney.Checked ? 1 : 2).ToString();

            if (AppClient.Instance.Settings.ShiftKeepMoney != data[AppConfig.PARA_SHIFT_KEEP_MONEY])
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
            data[AppConfig.PARA_AUTO_ACCEPT_WORDER] = (cbAutoAcceptWOrder.Checked ? 1 : 2).ToString();

            if (AppClient.Instance.Settings.AutoAcceptWOrder != data[AppConfig.PARA_AUTO_ACCEPT_WORDER])
            {
                SavePara(data, false);
            }
        }

        private void rdoCarType1_CheckedChanged(object sender, EventArgs e)
        {
            // Changing a radio button also raises CheckedChanged on the button being unchecked.
            // Returning here lets only the newly checked button save, so one switch causes one
            // save.
            if (!rdoCarType1.Checked)
            {
                return;
            }
            Dictionary<string, string> data = new Dictionary<string, string>();
            // This line runs only when rdoCarType1 is checked, so the stored value is always "1".
            // The other branch of the conditional is never reached.
            data[AppConfig.PARA_CAR_TYPE] = (rdoCarType1.Checked ? "1" : "2");

            // The new value is compared with the loaded setting. A change that is reapplied, for
            // example while the panel loads its current values, does nothing, and SavePosSetting
            // is not repeated.
            if (AppClient.Instance.Settings.CarType == data[AppConfig.PARA_CAR_TYPE])
            {
                return;
            }

            SavePara(data, false);
            // Runs on the UI thread through Invoke, after SavePara has stored the new car type. If
            // the control's handle has not been created yet, Invoke throws.
            this.Invoke(new MethodInvoker(() =>
            {
                SettingHelper.SavePosSetting(enable_CarType: true);
            }));

        }

        private void rdoCarType2_CheckedChanged(object sender, EventArgs e)
        {
            if (!rdoCarType2.Checked)
            {
                return;
            }
            Dictionary<string, string> data = new Dictionary<string, string>();
            // This line runs only when rdoCarType2 is checked, so the stored value is always "2".
            data[AppConfig.PARA_CAR_TYPE] = (rdoCarType2.Checked ? "2" : "1");

            if (AppClient.Instance.Settings.CarType == data[AppConfig.PARA_CAR_TYPE])
            {
                return;
            }

            SavePara(data, false);
            this.Invoke(new MethodInvoker(() =>
            {
                SettingHelper.SavePosSetting(enable_CarType: false);
            }));
        }

        private void btnImportGoods_BtnClick(object sender, EventArgs e)
        {
            // The dialog is modal and owned by the form that hosts this control. When the control
            // has no parent form, FindForm returns null and the dialog has no owner.
            new FrmImportGoods().ShowDialog(this.FindForm());
        }

        private void chbHandAutoSelect_CheckedChangeEvent(object sender, EventArgs e)
        {
            Dictionary<string, string> data = new Dictionary<string, string>();
            data[AppConfig.PARA_HAND_AUTO_SELECT] = (chbHandAutoSelect.Checked ? 1 : 2).ToString();

            if (AppClient.Instance.Settings.HandAutoSelect != data[AppConfig.PARA_HAND_AUTO_SELECT])
            {
                // SetProperty runs only for a real change, and before SavePara. It receives the
                // new "1"/"2" value and the panel title.
                SetProperty("Text", "jTextBox6", data[AppConfig.PARA_HAND_AUTO_SELECT], btnTitle.Text);
                SavePara(data, false);
            }
        }

        private void cboHandAutoSelectTime_SelectedChangedEvent(object sender, EventArgs e)
        {
            Dictionary<string, string> data = new Dictionary<string, string>();
            data[AppConfig.PARA_HAND_AUTO_SELECT_TIME] = cboHandAutoSelectTime.SelectedValue.ToString();
            if (AppClient.Instance.Settings.HandAutoSelectTime != data[AppConfig.PARA_HAND_AUTO_SELECT_TIME])
            {
                // The stored setting and the "jLabel10" property receive the same selected value.
                SetProperty("Text", "jLabel10", data[AppConfig.PARA_HAND_AUTO_SELECT_TIME], btnTitle.Text);
                SavePara(data, false);
            }
        }

        private void chbCheckPayTime_SelectedChangedEvent(object sender, EventArgs e)
        {
            Dictionary<string, string> data = new Dictionary<string, string>();
            // The value is saved under PARA_PAY_CHECKTIME, although the handler name begins with
            // chb. The source control is cboCheckPayTime.
            data[AppConfig.PARA_PAY_CHECKTIME] = cboCheckPayTime.SelectedValue.ToString();
            if (AppClient.Instance.Settings.PayCheckTime != data[AppConfig.PARA_PAY_CHECKTIME])
            {
                SavePara(data, false);
            }
        }
    }
}
