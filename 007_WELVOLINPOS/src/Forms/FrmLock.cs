using System;
using System.Drawing;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using WELVOLIN.Controls.Forms;

namespace WELVOLIN.POS.Forms
{
    /// <summary>
    /// Locks the till (FrmMain.Toolbar panLock / hot action 23): a full-screen dialog that closes only
    /// when the signed-in cashier's password is typed: WELVOLIN_UserInfo.UsePassword of
    /// Common.LoginUser holds it as the login reply gives it, an MD5 hex.
    /// </summary>
    public class FrmLock : FrmBase
    {
        private readonly TextBox txtPassword = new TextBox { UseSystemPasswordChar = true, Font = new Font("微软雅黑", 16F), Width = 300 };
        private readonly Label lblTips = new Label { AutoSize = false, Width = 400, Height = 40, TextAlign = ContentAlignment.MiddleCenter, Font = new Font("微软雅黑", 16F) };

        public FrmLock()
        {
            FormBorderStyle = FormBorderStyle.None;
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
            // The whole screen: with no window manager Mono leaves a maximized form at its own size.
            StartPosition = FormStartPosition.Manual;
            Bounds = Screen.PrimaryScreen.Bounds;
        }

        protected override void DoEnter()
        {
            var user = Helpers.Common.LoginUser;
            if (user != null && IsPassword(txtPassword.Text, user.UsePassword))
            {
                DialogResult = DialogResult.OK;
                Close();
                return;
            }
            txtPassword.Clear();
            lblTips.Text = "密码错误";
        }

        /// <summary>The typed password against the stored one (MD5 hex of the password).</summary>
        private static bool IsPassword(string typed, string stored)
        {
            using (MD5 md5 = MD5.Create())
            {
                string hex = BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(typed ?? ""))).Replace("-", "");
                return string.Equals(hex, stored, StringComparison.OrdinalIgnoreCase);
            }
        }

        /// <summary>Esc does not unlock.</summary>
        protected override void DoEsc()
        {
        }
    }
}
