/*
 * Shows the signed-in account on a settings panel: on Load it writes the shared login user's phone
 * and name into the label, and its buttons respond to MouseDown rather than Click.
 */
using WELVOLIN.POS.Helpers;
using System;
using System.Windows.Forms;

namespace WELVOLIN.POS.Forms.Settings
{
    using Common = WELVOLIN.POS.Helpers.Common;

    /// <summary>
    /// 登陆账户信息UC
    /// </summary>
    public partial class UCAccountNum : UserControl
    {
        public UCAccountNum()
        {
            InitializeComponent();
        }

        private void UCAccountNum_Load(object sender, EventArgs e)
        {
            // Read only at Load, so a later change of login user is not shown until the control
            // loads again.
            lblAccount.Text = string.Format("您的手机号：{0} [ {1} ]", Common.LoginUser.UserPhone, Common.LoginUser.UseName);
        }


        private void btnLoginOut_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void btnLoginExit_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void btnSyncSource_MouseDown(object sender, MouseEventArgs e)
        {
        }
    }
}
