/*
 * Collects a top-up amount and a remark for one member and sends them to the cloud when OK is
 * pressed. The base OK handling runs only when the reply is accepted.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WELVOLIN.Controls.Forms;
using WELVOLIN.POS.Helpers;

namespace WELVOLIN.POS.Forms
{
    /// <summary>
    /// Tops up a member (FrmVIP's 会员充值 button: new FrmVIPRecharge(vip).ShowFrm(this)); OK sends
    /// the amount to the cloud API (APIHelper.RechargeVIP, memberRecharge/recharge).
    /// </summary>
    public class FrmVIPRecharge : FrmWithOKCancel1
    {
        /// <summary>
        /// May be null: the header label is then empty and DoEnter refuses every amount.
        /// </summary>
        private readonly API_VIPUser m_vip;
        private readonly TextBox txtNum = new TextBox();
        private readonly TextBox txtRemarks = new TextBox();

        public FrmVIPRecharge(API_VIPUser vip)
        {
            m_vip = vip;
            Title = "会员充值";
            ClientSize = new Size(420, 260);
            panel3.Controls.Add(new Label { Text = (vip == null ? "" : vip.name + " " + vip.phone), Location = new Point(20, 15), Size = new Size(360, 28) });
            panel3.Controls.Add(new Label { Text = "金额", Location = new Point(20, 50), Size = new Size(60, 28) });
            txtNum.Location = new Point(90, 50);
            txtNum.Size = new Size(280, 28);
            panel3.Controls.Add(txtNum);
            panel3.Controls.Add(new Label { Text = "备注", Location = new Point(20, 90), Size = new Size(60, 28) });
            txtRemarks.Location = new Point(90, 90);
            txtRemarks.Size = new Size(280, 28);
            panel3.Controls.Add(txtRemarks);
        }

        public DialogResult ShowFrm(IWin32Window owner)
        {
            return ShowDialog(owner);
        }

        protected override void DoEnter()
        {
            int num;
            // The amount must parse as a whole number above zero. "50" passes; "0", "-5", "12.5"
            // or an empty box show the prompt and send nothing.
            if (m_vip == null || !int.TryParse(txtNum.Text.Trim(), out num) || num <= 0)
            {
                FrmTips.ShowTipsInfo(this, "请输入充值金额");
                return;
            }
            try
            {
                // The API identifies the member by phone, sent in the username field; the remark
                // is trimmed.
                API_BaseEntity result = APIHelper.RechargeVIP(new API_VIPRecharge { num = num, remarks = txtRemarks.Text.Trim(), username = m_vip.phone });
                // A null reply, or a reply whose code is "0", counts as failure; the reply's own
                // message is shown when there is one.
                if (result == null || result.code == "0")
                {
                    FrmTips.ShowTipsError(this, result == null ? "充值失败" : result.msg);
                    return;
                }
            }
            catch (Exception ex)
            {
                FrmTips.ShowTipsError(this, ex.Message);
                return;
            }
            // Every failure path returns above, so this runs only after the cloud accepted the
            // top-up.
            base.DoEnter();
        }
    }
}
