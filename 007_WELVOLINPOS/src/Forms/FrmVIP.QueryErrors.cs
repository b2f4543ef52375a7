/*
 * Handles failed member lookups and other failed requests on the VIP form by logging the exception
 * and showing an error tip. When a failed lookup's input matches the pattern and the user
 * confirms, the input becomes the phone of a new member record and the member group is enabled.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using WELVOLIN.Controls.Forms;
using WELVOLIN.POS.Helpers;
using WELVOLIN.Common.Loger;

namespace WELVOLIN.POS.Forms
{
    public partial class FrmVIP : FrmWithOKCancel2
    {
        /// <summary>
        /// 会员查询异常
        /// </summary>
        private void OnMemberQueryFailed(string strNo, Exception ex)
        {
            LogFactory.FileLoger.WriteError("e", ex);
            FrmTips.ShowTipsError(this, "" + ex.Message);
            // Only matching input gets the confirm-and-accept path; other input gets a plain
            // dialog.
            if (Regex.IsMatch(strNo, ""))
            {
                if (FrmDialog.ShowDialog(this, "您输入的" + strNo + "会员码不正确!", "", true, true, false) == DialogResult.OK)
                {
                    var _vip = new API_VIPUser();
                    _vip.phone = strNo;

                    // m_vip is replaced by a record with only phone set.
                    this.m_vip = _vip;

                    this.txtVIPNo.Text = strNo;
                    grpVIP.Enabled = true;
                    // Resets the discount amount for this member record.
                    txtDiscountAmount.InputText = "";
                }
            }
            else
            {
                FrmDialog.ShowDialog(this, "", "", false, true, false);
            }
        }

        /// <summary>
        /// 请求异常
        /// </summary>
        private void OnRequestFailed(Exception ex)
        {
            LogFactory.FileLoger.WriteError("e", ex);
            FrmTips.ShowTipsError(this, "" + ex.Message);
        }
    }
}
