/*
 * Routes hot-action strings on the VIP form to its button handlers or to a hotkey help overlay,
 * and looks up a member by number to fill the detail labels. Lookup results and failures reach the
 * controls through ControlHelper.ThreadInvokerControl. A successful lookup stores the member in
 * m_vip and enables the edit, append and cancel buttons that act on it.
 */
namespace WELVOLIN.POS.Forms
{
    using System;
    using System.Collections.Generic;
    using System.Net;
    using System.Windows.Forms;
    using WELVOLIN.Common.Loger;
    using WELVOLIN.Controls;
    using WELVOLIN.Controls.Controls;
    using WELVOLIN.Controls.Forms;
    using WELVOLIN.POS;
    using WELVOLIN.POS.Helpers;
    using static WELVOLIN.POS.Helpers.Common;
    using WELVOLIN.Utils;

    public partial class FrmVIP : FrmWithOKCancel2
    {
        /// <summary>
        /// Handlers are called with null sender and event arguments. An action matching no case
        /// falls through the switch and does nothing.
        /// </summary>
        private void DoHotAction(string strHotAction)
        {
            switch (strHotAction)
            {
                case "查卡":
                    this.btnRead_BtnClick(null, null);
                    return;
                case "编辑":
                    this.btnEdit_BtnClick(null, null);
                    return;
                // Uses the same btnRead_BtnClick handler as the "查卡" case, so both actions trigger
                // the same read.
                case "读卡":
                    this.btnRead_BtnClick(null, null);
                    return;
                case "撤销":
                    this.btnCancelVip_BtnClick(null, null);
                    return;
                case "新增":
                    this.btnAdd_BtnClick(null, null);
                    return;
                case "会员明细":
                    {
                        // Builds one tip per action, each anchored to the screen rectangle of the
                        // button that action triggers. The "查卡" and "读卡" tips both sit on btnRead.
                        List<HotKeyTipsEntity> entity = new List<HotKeyTipsEntity>();
                        entity.Add(new HotKeyTipsEntity { Keys = new List<string> { "查卡" }, TipLocation = AnchorTipsLocation.CenterRight, Rect = this.btnRead.RectangleToScreen(this.btnRead.ClientRectangle) });
                        entity.Add(new HotKeyTipsEntity { Keys = new List<string> { "编辑" }, TipLocation = AnchorTipsLocation.CenterRight, Rect = this.btnEdit.RectangleToScreen(this.btnEdit.ClientRectangle) });
                        entity.Add(new HotKeyTipsEntity { Keys = new List<string> { "读卡" }, TipLocation = AnchorTipsLocation.CenterRight, Rect = this.btnRead.RectangleToScreen(this.btnRead.ClientRectangle) });
                        entity.Add(new HotKeyTipsEntity { Keys = new List<string> { "撤销" }, TipLocation = AnchorTipsLocation.CenterRight, Rect = this.btnCancelVip.RectangleToScreen(this.btnCancelVip.ClientRectangle) });
                        entity.Add(new HotKeyTipsEntity { Keys = new List<string> { "新增" }, TipLocation = AnchorTipsLocation.CenterRight, Rect = this.btnAdd.RectangleToScreen(this.btnAdd.ClientRectangle) });
                        Helpers.Common.ShowHotkeyHelper(entity, "");
                        return;
                    }
            }
        }

        private void QueryVip(string strNo)
        {
            try
            {
                // The remote call runs on the calling thread, and only the handling of its result
                // is passed through ThreadInvokerControl.
                var result = APIHelper.GetVIP(strNo);
                ControlHelper.ThreadInvokerControl(this, () =>
                {
                    if (result.code != "")
                    {
                        LogFactory.FileLoger.WriteError("" + result.msg);
                        FrmTips.ShowTipsError(this, "" + result.msg);
                        return;
                    }
                    // A response that passes the code check but carries no member leaves the
                    // current m_vip, labels and button states unchanged.
                    if (result.member == null)
                    {
                        FrmTips.ShowTipsInfo(this, "");
                        return;
                    }
                    // m_vip is stored before the edit, append and cancel buttons are enabled, so
                    // those actions always see the loaded member. The input box is cleared only
                    // after a successful load.
                    this.m_vip = result.member;
                    this.lblCardNo.Text = result.member.card;
                    this.lblName.Text = result.member.name;
                    this.lblPhone.Text = result.member.phone;
                    this.lblSex.Text = result.member.sex;
                    this.lblBirthday.Text = result.member.birthday;
                    this.lblTotalIntegral.Text = result.member.totalIntegral.ToString();
                    this.lblIntegral.Text = result.member.integral.ToString();
                    this.txtInput.InputText = "";
                    this.btnEdit.Enabled = true;
                    this.btnApped.Enabled = true;
                    this.btnCancelVip.Enabled = true;
                });
            }
            catch (WebException ex)
            {
                // Both catch blocks pass the exception to OnRequestFailed on the form's thread,
                // leaving the previously shown member in place.
                ControlHelper.ThreadInvokerControl(this, () => this.OnRequestFailed(ex));
            }
            catch (Exception ex)
            {
                ControlHelper.ThreadInvokerControl(this, () => this.OnRequestFailed(ex));
            }
        }
    }
}
