/*
 * Member lookup dialog for the point of sale. The operator enters a number in the input box;
 * pressing Return or the read button passes that text to QueryVip through
 * ControlHelper.ThreadRunExt, and a phone given to the constructor triggers the same lookup on
 * Load. m_vip holds the selected member: Enter with an empty box confirms only when m_vip is set,
 * while the cancel-member button clears it and closes with OK. Other buttons open the create, edit
 * and recharge forms. A timer keeps focus in the input box while the form is visible.
 */
using WELVOLIN.Common.Loger;
using WELVOLIN.Controls;
using WELVOLIN.Controls.Controls;
using WELVOLIN.Controls.Forms;
using WELVOLIN.POS.Helpers;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace WELVOLIN.POS.Forms
{
    using WELVOLIN.Utils;
    using Common = WELVOLIN.POS.Helpers.Common;
    /// <summary>
    /// 会员
    /// </summary>
    public partial class FrmVIP : FrmWithOKCancel2
    {
        /// <summary>
        /// Phone given to the constructor; when it is non-empty, Load looks it up at once so the
        /// dialog opens on that member.
        /// </summary>
        private string m_Phone = string.Empty;

        private System.ComponentModel.IContainer components;
        private UCTextBoxEx txtInput;
        private UCBtnExt btnRead;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private UCBtnExt btnAdd;
        private UCBtnExt btnEdit;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private UCBtnExt btnApped;
        private UCBtnExt btnCancelVip;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Panel panel1;
        private UCSplitLine_V ucSplitLine_V1;
        private System.Windows.Forms.Panel panel2;
        private UCSplitLine_V ucSplitLine_V2;
        private System.Windows.Forms.Panel panel3;
        private UCSplitLine_V ucSplitLine_V3;
        private System.Windows.Forms.Panel panel4;
        private UCSplitLine_V ucSplitLine_V4;

        /// <summary>
        /// Selected member, readable from outside after the dialog closes; only this class can set
        /// it, and DoEnter refuses to confirm while it is null.
        /// </summary>
        public API_VIPUser m_vip { get; private set; }
        /// <summary>
        /// 构造
        /// </summary>
        public FrmVIP(string strPhone = "")
        {
            this.m_Phone = strPhone;

            InitializeComponent();

            this.HotKeys = Common.HotKeys;
            this.HotKeyDown += new FrmBase.HotKeyEventHandler(FrmVIP_HotKeyDown);
            // Both handlers run in subscription order, so the base form's key handling sees each
            // key before the lookup handler below.
            this.txtInput.txtInput.KeyDown += new KeyEventHandler(base.FrmBase_KeyDown);
            this.txtInput.txtInput.KeyDown += new KeyEventHandler(this.txtInput_KeyDown);
        }
        #region 刷卡支持
        private void txtInput_KeyDown(object sender, KeyEventArgs e)
        {
            // Return on an empty box is not consumed here, so it is neither suppressed nor turned
            // into a lookup.
            if (e.KeyData == Keys.Return && this.txtInput.Text.IsEmpty() == false)
            {
                btnRead_BtnClick(null, null);
                // Suppressing the key stops the text box from processing the Return after the
                // lookup has started.
                e.SuppressKeyPress = true;
                e.Handled = true;
            }
        }
        private bool FrmVIP_HotKeyDown(string strHotKey)
        {
            // The pressed hotkey is mapped to an action name for the "FrmVIP" form; an empty
            // action returns false so the key counts as unhandled.
            string strHotAction = Common.GetHotKeyAction("FrmVIP", strHotKey).Trim();
            if (strHotAction.IsEmpty())
                return false;
            // Invoke runs the action on the form's thread before the new-member form is opened.
            this.Invoke(new MethodInvoker(delegate
                {
                    if (strHotAction == "GenVipCard")
                    {
                        btnAdd_BtnClick(null, null);
                    }
                }));
            // Any non-empty action reports handled, even one other than GenVipCard that does
            // nothing here.
            return true;
        }
        #endregion

        #region 界面操作
        private void FrmVIP_Load(object sender, EventArgs e)
        {
            if (this.m_Phone.IsEmpty() == false)
            {
                this.ReadVip(this.m_Phone);
            }
        }

        #region 读取VIP
        private void btnRead_BtnClick(object sender, EventArgs e)
        {
            this.ReadVip(this.txtInput.Text);
        }
        private void ReadVip(string strNo, bool blnVague = false)
        {
            // The lookup runs through ThreadRunExt with this form as owner; strNo is captured by
            // the lambda.
            ControlHelper.ThreadRunExt(this, () =>
            {
                this.QueryVip(strNo);
            }, null, this, true);
        }
        #endregion

        private void FrmVIP_VisibleChanged(object sender, EventArgs e)
        {
            // The focus timer runs only while the form is shown, so a hidden dialog stops grabbing
            // focus.
            this.timer1.Enabled = this.Visible;
        }
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Activating the outer control and then its inner TextBox puts the caret inside the
            // composite box; repeating it each tick pulls focus back after other clicks.
            this.ActiveControl = this.txtInput;
            this.ActiveControl = this.txtInput.txtInput;
        }
        private void btnAdd_BtnClick(object sender, EventArgs e)
        {
            // Passing null gives the editor no member, so it opens for a new record.
            FrmVipEdit frm = new FrmVipEdit(null);
            frm.ShowFrm(this);
        }

        protected override void DoEnter()
        {
            // Non-empty text means Return is a lookup request, so confirming needs an empty box
            // and a found member.
            if (this.txtInput.Text.IsEmpty())
            {
                //搜到了就关闭窗口
                if (this.m_vip != null)
                {
                    //记录操作日志EnterVip
                    try
                    {
                        // Logging errors are swallowed so they cannot block confirming the member.
                        LogFactory.DBLoger.Write("EnterVip：" + this.m_vip.phone, "会员", Common.LoginUser.UseName, null);
                    }
                    catch { }
                    base.DoEnter();
                }
            }
        }
        #endregion
        #region 按钮操作
        private void btnEdit_BtnClick(object sender, EventArgs e)
        {
            FrmVipEdit frm;
            // Each button handler returns early when its button is disabled.
            if (this.btnEdit.Enabled == false)
            {
                return;
            }
            if (this.m_vip == null)
            {
                frm = new FrmVipEdit(this.m_vip);
            }
            else
            {
                frm = new FrmVipEdit(this.m_vip);
            }
            frm.ShowFrm(this);
        }
        private void btnApped_BtnClick(object sender, EventArgs e)
        {
            if (this.btnApped.Enabled == false)
            {
                return;
            }
            // The current member is passed as is, so it is null when nothing has been read.
            FrmVIPRecharge frm = new FrmVIPRecharge(this.m_vip);
            frm.ShowFrm(this);
        }

        private void btnCancelVip_BtnClick(object sender, EventArgs e)
        {
            if (this.btnCancelVip.Enabled == false)
            {
                return;
            }
            //记录操作日志GiveupVip
            LogFactory.DBLoger.Write("GiveupVip：" + this.m_vip?.phone, "会员", Common.LoginUser.UseName, null);
            // The close result is OK but m_vip is null, so anyone reading m_vip afterwards sees no
            // member.
            this.m_vip = null;
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // components may be null when the designer created none, hence the check.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
