using System;
using System.Drawing;
using System.Windows.Forms;
using WELVOLIN.Controls.Forms;

namespace WELVOLIN.POS.Forms
{
    /// <summary>
    /// Locks the till (FrmMain.7 panLock / hot action 23): a full-screen dialog that closes only
    /// when the signed-in cashier's password is typed (WELVOLIN_UserInfo.UsePassword of
    /// Common.LoginUser).
    /// </summary>
    public class FrmLock : FrmBase
    {
        private readonly TextBox txtPassword = new TextBox { UseSystemPasswordChar = true, Font = new Font("微软雅黑", 16F), Width = 300 };
        private readonly Label lblTips = new Label { AutoSize = false, Width = 400, Height = 40, TextAlign = ContentAlignment.MiddleCenter, Font = new Font("微软雅黑", 16F) };

        public FrmLock()
        {
            FormBorderStyle = FormBorderStyle.None;
            WindowState = FormWindowState.Maximized;
            BackColor = Color.FromArgb(40, 40, 40);
            lblTips.ForeColor = Color.White;
            lblTips.Text = "收银已锁定，请输入密码解锁";
            Controls.Add(lblTips);
            Controls.Add(txtPassword);
            txtPassword.KeyDown += FrmBase_KeyDown;
            Resize += (s, e) =>
            {
                lblTips.Location = new Point((ClientSize.Width - lblTips.Width) / 2, ClientSize.Height / 2 - 60);
                txtPassword.Location = new Point((ClientSize.Width - txtPassword.Width) / 2, ClientSize.Height / 2);
            };
        }

        protected override void DoEnter()
        {
            var user = Helpers.Common.LoginUser;
            if (user != null && txtPassword.Text == user.UsePassword)
            {
                DialogResult = DialogResult.OK;
                Close();
                return;
            }
            txtPassword.Clear();
            lblTips.Text = "密码错误";
        }

        /// <summary>Esc does not unlock.</summary>
        protected override void DoEsc()
        {
        }
    }
}
