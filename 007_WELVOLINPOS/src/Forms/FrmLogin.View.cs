using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using WELVOLIN.Controls;
using WELVOLIN.Controls.Controls;
using WELVOLIN.Controls.Forms;
using WELVOLIN.POS.Helpers;
using WELVOLIN.Utils;

namespace WELVOLIN.POS.Forms
{
    using Common = WELVOLIN.POS.Helpers.Common;

    /// <summary>
    /// FrmLogin's view (no InitializeComponent exists in any copy), the names its parts use but
    /// never declare, and the nested task types FrmLogin.cs creates.
    /// QR login is the mode shown first: the password login stops at the hidden result codes of
    /// FrmLogin.PasswordLogin. F1 (or the mode link) switches between the two.
    /// </summary>
    public partial class FrmLogin
    {
        // FrmLogin.QrLogin's QR-login names: the code picture, the poll timer, the poll counter, the
        // "a check is running" flag and the last scan-state reply (JSON).
        private PictureBox JDAKMLJBFNLFIHNIJHOLPHMIDHIFFAILMEJO;
        private System.Windows.Forms.Timer LPGBIDMIINFKGBECGGFAGNKEAKDHOCKFHHNK;
        private int NGKLJGIDEIELAMCLKJLENGALNMPPMMGCBIPC;
        private bool NKBHPAPONELANIMFOJMCBLKHCDBFBOLLLHGK;
        private string OEMJGENFAKMHPBMNNKNKFNOMNOHFHKLFFIBM;
        private Label lblLoginType;

        // Names the password login (FrmLogin.PasswordLogin) and the QR login use for controls and fields that
        // FrmLogin.cs declares under plain names.
        private UCCheckBox MHNPAAHBFNIICOMJAICPCLAEKNDAEBEALIIM { get { return chkAgree; } }
        private bool PIBFBOMGJIAMIJOAIDNFCLDICKNMCPDNDAIM { get { return isLogining; } set { isLogining = value; } }
        private UCTextBoxEx GAFBNOCKCGOBADBDOAPIJBPFNFLMPIGNDFKL { get { return txtUserName; } }
        private UCTextBoxEx CMOOEBPIAGDFLEGDOKKOIKAGBDKNLGOPNDID { get { return txtPassword; } }
        private Label NCLIFDCCCLNCPPMBBGDDBELPBBBDOOPDIIAA { get { return lblMsg; } }
        private ProgressBarExt FGIGPCJLIDGIPKAHNFKKJNCGPAILFLPNFHDA { get { return progressBarExt1; } }
        private string EKHFPMBLEEIFEKBBLBJIHONKGOJEOBCDKIIE { get { return noePassword; } set { noePassword = value; } }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new Panel();
            this.label1 = new Label();
            this.txtUserName = new UCTextBoxEx();
            this.txtPassword = new UCTextBoxEx();
            this.ucLogin = new UCControlBase();
            this.lblLogin = new Label();
            this.chkAgree = new UCCheckBox();
            this.lblMsg = new Label();
            this.progressBarExt1 = new ProgressBarExt();
            this.panQCode = new Panel();
            this.JDAKMLJBFNLFIHNIJHOLPHMIDHIFFAILMEJO = new PictureBox();
            this.label2 = new Label();
            this.lblLoginType = new Label();
            this.lblVersion = new Label();
            this.lnkSetPrint = new LinkLabel();
            this.lnkSetSystem = new LinkLabel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.LPGBIDMIINFKGBECGGFAGNKEAKDHOCKFHHNK = new System.Windows.Forms.Timer(this.components);

            this.panel1.SuspendLayout();
            this.SuspendLayout();

            Font font = new Font("Microsoft YaHei", 12F);
            // The card in the middle of the screen.
            this.panel1.BackColor = Color.White;
            this.panel1.Size = new Size(420, 470);
            this.panel1.Anchor = AnchorStyles.None;
            this.panel1.Location = new Point(302, 149);

            this.label1.Text = "收银系统登录";
            this.label1.Font = new Font("Microsoft YaHei", 18F, FontStyle.Bold);
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            this.label1.SetBounds(0, 20, 420, 40);

            this.txtUserName.PromptText = "用户名";
            this.txtUserName.Font = font;
            this.txtUserName.SetBounds(60, 90, 300, 42);
            this.txtPassword.PromptText = "密码";
            this.txtPassword.Font = font;
            this.txtPassword.SetBounds(60, 145, 300, 42);

            this.ucLogin.FillColor = Color.FromArgb(255, 77, 59);
            this.ucLogin.SetBounds(60, 205, 300, 46);
            this.lblLogin.Text = "登 录";
            this.lblLogin.Font = font;
            this.lblLogin.ForeColor = Color.White;
            this.lblLogin.BackColor = Color.Transparent;
            this.lblLogin.TextAlign = ContentAlignment.MiddleCenter;
            this.lblLogin.Dock = DockStyle.Fill;
            this.lblLogin.MouseDown += new MouseEventHandler(this.lblLogin_MouseDown);
            this.ucLogin.Controls.Add(this.lblLogin);

            this.progressBarExt1.Visible = false;

            // QR login: the picture of the code and its hint; shown first.
            this.panQCode.BackColor = Color.White;
            this.panQCode.SetBounds(0, 70, 420, 290);
            this.JDAKMLJBFNLFIHNIJHOLPHMIDHIFFAILMEJO.SizeMode = PictureBoxSizeMode.Zoom;
            this.JDAKMLJBFNLFIHNIJHOLPHMIDHIFFAILMEJO.BorderStyle = BorderStyle.FixedSingle;
            this.JDAKMLJBFNLFIHNIJHOLPHMIDHIFFAILMEJO.SetBounds(110, 10, 200, 200);
            this.label2.Text = "请使用手机扫码登录（F5 刷新）";
            this.label2.Font = font;
            this.label2.TextAlign = ContentAlignment.MiddleCenter;
            this.label2.SetBounds(0, 220, 420, 30);
            this.panQCode.Controls.Add(this.JDAKMLJBFNLFIHNIJHOLPHMIDHIFFAILMEJO);
            this.panQCode.Controls.Add(this.label2);
            this.panQCode.VisibleChanged += new EventHandler(this.panQCode_VisibleChanged);

            this.chkAgree.TextValue = "我已阅读并同意用户协议";
            this.chkAgree.SetBounds(60, 370, 300, 30);
            this.lblMsg.Font = new Font("Microsoft YaHei", 10F);
            this.lblMsg.ForeColor = Color.Gray;
            this.lblMsg.TextAlign = ContentAlignment.MiddleCenter;
            this.lblMsg.SetBounds(0, 405, 420, 24);
            this.lblLoginType.Text = "F1 切换登录方式";
            this.lblLoginType.ForeColor = Color.FromArgb(255, 77, 59);
            this.lblLoginType.TextAlign = ContentAlignment.MiddleCenter;
            this.lblLoginType.Cursor = Cursors.Hand;
            this.lblLoginType.SetBounds(0, 432, 420, 24);
            this.lblLoginType.MouseDown += new MouseEventHandler(this.panLoginType_MouseDown);
            this.lnkSetPrint.Text = "打印设置";
            this.lnkSetPrint.SetBounds(10, 440, 70, 20);
            this.lnkSetSystem.Text = "系统设置";
            this.lnkSetSystem.SetBounds(340, 440, 70, 20);

            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.panQCode);
            this.panel1.Controls.Add(this.txtUserName);
            this.panel1.Controls.Add(this.txtPassword);
            this.panel1.Controls.Add(this.ucLogin);
            this.panel1.Controls.Add(this.progressBarExt1);
            this.panel1.Controls.Add(this.chkAgree);
            this.panel1.Controls.Add(this.lblMsg);
            this.panel1.Controls.Add(this.lblLoginType);
            this.panel1.Controls.Add(this.lnkSetPrint);
            this.panel1.Controls.Add(this.lnkSetSystem);
            this.panQCode.BringToFront();

            this.lblVersion.ForeColor = Color.White;
            this.lblVersion.Dock = DockStyle.Bottom;
            this.lblVersion.TextAlign = ContentAlignment.MiddleCenter;

            this.LPGBIDMIINFKGBECGGFAGNKEAKDHOCKFHHNK.Interval = 2000;
            this.LPGBIDMIINFKGBECGGFAGNKEAKDHOCKFHHNK.Tick += new EventHandler(this.QrCodeTimer_Tick);

            this.BackColor = Color.FromArgb(255, 77, 59);
            this.ClientSize = new Size(1024, 768);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblVersion);
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.WindowState = FormWindowState.Maximized;
            this.Text = "登录";
            this.Load += new EventHandler(this.FrmLogin_Load);
            this.VisibleChanged += new EventHandler(this.FrmLogin_VisibleChanged);
            this.FormClosing += new FormClosingEventHandler(this.FrmLogin_FormClosing);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            SetLoginType(true);
        }

        /// <summary>
        /// Shows the QR code or the user name and password.
        /// </summary>
        private void SetLoginType(bool blnQrCode)
        {
            this.panQCode.Visible = blnQrCode;
            this.txtUserName.Visible = !blnQrCode;
            this.txtPassword.Visible = !blnQrCode;
            this.ucLogin.Visible = !blnQrCode;
            if (!blnQrCode)
            {
                this.LPGBIDMIINFKGBECGGFAGNKEAKDHOCKFHHNK.Enabled = false;
                this.ActiveControl = this.txtUserName.txtInput;
            }
        }

        private void panLoginType_MouseDown(object sender, MouseEventArgs e)
        {
            SetLoginType(!this.panQCode.Visible);
        }

        /// <summary>
        /// Asks for a login QR code (LoadLoginCode) off the UI thread, shows it and starts polling
        /// its scan state. blnRefresh drops the code being polled; without it a code that is still
        /// polled is kept.
        /// </summary>
        private void GetLoginCode(bool blnRefresh)
        {
            if (!blnRefresh && Common.LoginQrcode != null && LPGBIDMIINFKGBECGGFAGNKEAKDHOCKFHHNK.Enabled)
                return;
            Common.LoginQrcode = null;
            NGKLJGIDEIELAMCLKJLENGALNMPPMMGCBIPC = 0;
            LPGBIDMIINFKGBECGGFAGNKEAKDHOCKFHHNK.Enabled = false;
            ThreadPool.QueueUserWorkItem(o =>
            {
                LoadLoginCode();
                this.InvokeUI(() =>
                {
                    API_AuthQrcode qrcode = Common.LoginQrcode;
                    if (qrcode == null || string.IsNullOrEmpty(qrcode.authkey))
                        return;
                    JDAKMLJBFNLFIHNIJHOLPHMIDHIFFAILMEJO.Image = new ZXing.BarcodeWriter
                    {
                        Format = ZXing.BarcodeFormat.QR_CODE,
                        Options = new ZXing.Common.EncodingOptions { Width = 200, Height = 200, Margin = 1 }
                    }.Write(qrcode.authkey);
                    LPGBIDMIINFKGBECGGFAGNKEAKDHOCKFHHNK.Enabled = true;
                });
            });
        }

        /// <summary>
        /// Reads the scan state of the shown code. Its reply goes to CheckScanResult once the state
        /// moves on from WaitScan, the state every new code starts in.
        /// </summary>
        private void QrCodeTimer_Tick(object sender, EventArgs e)
        {
            API_AuthQrcode qrcode = Common.LoginQrcode;
            if (NKBHPAPONELANIMFOJMCBLKHCDBFBOLLLHGK || isLogining || qrcode == null || !this.panQCode.Visible)
                return;
            NKBHPAPONELANIMFOJMCBLKHCDBFBOLLLHGK = true;
            NGKLJGIDEIELAMCLKJLENGALNMPPMMGCBIPC++;
            ThreadPool.QueueUserWorkItem(o =>
            {
                try
                {
                    API_LoginEntity state = APIHelper.AuthState(qrcode.authkey);
                    if (state == null || state.state == "WaitScan")
                    {
                        NKBHPAPONELANIMFOJMCBLKHCDBFBOLLLHGK = false;
                        return;
                    }
                    OEMJGENFAKMHPBMNNKNKFNOMNOHFHKLFFIBM = fastJSON.JSON.ToJSON(state);
                    CheckScanResult();
                }
                catch (Exception ex)
                {
                    NKBHPAPONELANIMFOJMCBLKHCDBFBOLLLHGK = false;
                    Logger.Write(this.Text, "QrCodeTimer_Tick", ex);
                }
            });
        }

        // Proxy methods the password login's CompleteLogin (FrmLogin.PasswordLogin) calls: compare the reply
        // code, hide the login form and show the main form, or show the reply's message.
        private static bool cvz(string a, string b) { return a == b; }
        private static string cvt(API_LoginEntity entity) { return entity.code; }
        private static void cvu(Form form) { form.Hide(); }
        private static Form cvp() { return Common.FrmMain; }
        private static void cvv(Form form) { form.Show(); }
        private static string cvw(API_LoginEntity entity) { return entity.msg; }
        private static string cwa(string a, string b) { return string.Concat(a, b); }
        private static void cwb(Form form, string msg) { FrmTips.ShowTipsWarning(form, msg); }
        private static IntPtr cvx(Form form) { return form.Handle; }
        private static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(IntPtr hWnd) { ControlHelper.SetForegroundWindow(hWnd); }
        private static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(Control control, bool visible) { control.Visible = visible; }
        private static void cvs(string keys) { if (!string.IsNullOrEmpty(keys)) SendKeys.Send(keys); }
        private static void cwc(Label label, string text) { label.Text = text; }

        /// <summary>The password login's worker (FrmLogin.PasswordLogin) holds the form and the typed values.</summary>
        private sealed partial class ak
        {
            public FrmLogin hq;
            public string strUserName;
            public string strPassword;
            public string strOwnerID;
        }

        /// <summary>Password login started by lblLogin_MouseDown; its work stands in FrmLogin.PasswordLogin (ak.hs).</summary>
        private sealed class LoginTask
        {
            public FrmLogin form;
            public string strUserName;
            public string strPassword;
            public string strOwnerID;

            public void DoLogin()
            {
                new ak { hq = form, strUserName = strUserName, strPassword = strPassword, strOwnerID = strOwnerID }.hs();
            }
        }

        /// <summary>
        /// Background work after a login: keep the reply that signed the cashier in, start the upload
        /// threads (orders, logs, shifts), fetch the goods and categories of the signed-in shop into
        /// the local database, then reload the main screen's categories.
        /// </summary>
        private sealed class LoginSuccessTask
        {
            public API_LoginEntity entity;
            public FrmLogin form;

            public void Run()
            {
                APIHelper.apiLoginEntity = entity;
                Common.UploadOrder();
                Common.UpdateLog();
                Common.UpdateShifts();
                Common.DownGoods();
                FrmMain main = Common.FrmMain;
                if (main != null && !main.IsDisposed && main.IsHandleCreated)
                    main.InvokeUI(() => main.LoadRootClass());
            }
        }

        /// <summary>Brings the login form to the front once it is shown, then stops.</summary>
        private sealed class ShowTimerTask
        {
            public FrmLogin form;
            public System.Windows.Forms.Timer t;

            public void Timer_Tick(object sender, EventArgs e)
            {
                t.Enabled = false;
                t.Dispose();
                form.Activate();
                if (!form.panQCode.Visible)
                    form.ActiveControl = form.txtUserName.txtInput;
            }
        }
    }
}
