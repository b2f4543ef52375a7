/*
 * Shows a member's fields in five text boxes, empty for a new member. On OK it writes the edited
 * text back into that member object and sends it to the cloud. The base OK handling runs only when
 * the reply is a success.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WELVOLIN.Controls.Forms;
using WELVOLIN.POS.Helpers;

namespace WELVOLIN.POS.Forms
{
    /// <summary>
    /// Adds or edits a member (FrmVIP's 新增/编辑 buttons call new FrmVipEdit(vip).ShowFrm(this));
    /// OK sends the member to the cloud API (APIHelper.EditVIP, member/update).
    /// </summary>
    public class FrmVipEdit : FrmWithOKCancel1
    {
        private readonly API_VIPUser m_vip;
        private readonly TextBox txtName = new TextBox();
        private readonly TextBox txtPhone = new TextBox();
        private readonly TextBox txtCard = new TextBox();
        private readonly TextBox txtSex = new TextBox();
        private readonly TextBox txtBirthday = new TextBox();

        public FrmVipEdit(API_VIPUser vip)
        {
            // A null vip means a new member: an empty API_VIPUser is edited instead, and the title
            // says 新增会员.
            m_vip = vip ?? new API_VIPUser();
            Title = vip == null ? "新增会员" : "编辑会员";
            ClientSize = new Size(420, 380);
            string[] captions = { "姓名", "手机", "卡号", "性别", "生日" };
            TextBox[] boxes = { txtName, txtPhone, txtCard, txtSex, txtBirthday };
            // captions and boxes are matched by index; rows start at 20 and each sits 40 pixels
            // below the previous one.
            for (int i = 0; i < boxes.Length; i++)
            {
                panel3.Controls.Add(new Label { Text = captions[i], Location = new Point(20, 20 + i * 40), Size = new Size(60, 28), TextAlign = ContentAlignment.MiddleRight });
                boxes[i].Location = new Point(90, 20 + i * 40);
                boxes[i].Size = new Size(280, 28);
                panel3.Controls.Add(boxes[i]);
            }
            txtName.Text = m_vip.name;
            txtPhone.Text = m_vip.phone;
            txtCard.Text = m_vip.card;
            txtSex.Text = m_vip.sex;
            txtBirthday.Text = m_vip.birthday;
        }

        public DialogResult ShowFrm(IWin32Window owner)
        {
            return ShowDialog(owner);
        }

        protected override void DoEnter()
        {
            // Only the phone is required; a blank or whitespace-only phone stops here before
            // anything is changed.
            if (string.IsNullOrWhiteSpace(txtPhone.Text))
            {
                FrmTips.ShowTipsInfo(this, "请输入手机号");
                return;
            }
            // The trimmed text goes into m_vip before the call. When an existing member was passed
            // in, the caller's object therefore holds the edits even if the save then fails.
            m_vip.name = txtName.Text.Trim();
            m_vip.phone = txtPhone.Text.Trim();
            m_vip.card = txtCard.Text.Trim();
            m_vip.sex = txtSex.Text.Trim();
            m_vip.birthday = txtBirthday.Text.Trim();
            try
            {
                API_BaseEntity result = APIHelper.EditVIP(m_vip);
                // Same rule as the top-up form: a null reply or code "0" is a failure, shown with
                // the reply's message when there is one.
                if (result == null || result.code == "0")
                {
                    FrmTips.ShowTipsError(this, result == null ? "保存失败" : result.msg);
                    return;
                }
            }
            catch (Exception ex)
            {
                FrmTips.ShowTipsError(this, ex.Message);
                return;
            }
            base.DoEnter();
        }
    }
}
