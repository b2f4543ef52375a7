/*
 * Runs the point-of-sale login screen. Username and password are checked and then handed to a
 * LoginTask that runs through ControlHelper.ThreadRunExt, with isLogining blocking a second
 * attempt while one is in progress. On success, LoginSuccessed saves the returned users locally,
 * sets the current user and opens the main form. Each time the form is shown again it clears the
 * previous session and starts a fresh 100 ms timer. Both text boxes share the same key handling:
 * F1 switches the login type, F5 requests a new login code while the code panel is visible, and
 * Enter moves through the fields and then submits.
 */
using WELVOLIN.Bll;
using WELVOLIN.Controls;
using WELVOLIN.Controls.Controls;
using WELVOLIN.Controls.Forms;
using WELVOLIN.Models;
using WELVOLIN.POS.Helpers;
using WELVOLIN.Utils;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
namespace WELVOLIN.POS.Forms
{
  public partial class FrmLogin : FrmBase
  {
    /// <summary>
    /// Set to true when a login is started. While it is true, F1, F5 and repeated submits are
    /// ignored.
    /// </summary>
    private bool isLogining;
    /// <summary>
    /// Used only as a fallback owner ID when POSHelper.OwnerID is empty. It is cleared after every
    /// login attempt, so it applies to at most one attempt.
    /// </summary>
    private string noePassword;
    private int formStopInterval;
    private string defaultPassWord;
    private bool flag;
    private System.ComponentModel.IContainer components;
    private Panel panel1;
    private Panel panel2;
    private Panel panel3;
    private Panel panel4;
    private Label lblMsg;
    private Panel panel5;
    private Label lblLogin;
    private UCControlBase ucLogin;
    private UCTextBoxEx txtPassword;
    private UCTextBoxEx txtUserName;
    private ProgressBarExt progressBarExt1;
    private TableLayoutPanel tableLayoutPanel1;
    private Panel panel6;
    private Label label1;
    private Label lblVersion;
    private Panel panQCode;
    private Label label2;
    private System.Windows.Forms.Timer timer1;
    private Panel panel7;
    private Label label3;
    private Label label4;
    private Label label5;
    private UCCheckBox chkAgree;
    private LinkLabel lnkSetPrint;
    private LinkLabel lnkSetSystem;
    private Panel panel8;

    public FrmLogin()
    {
      this.InitializeComponent();
      this.noePassword = string.Empty;
      this.lnkSetSystem.Visible = false;
      this.lnkSetPrint.Visible = false;
      this.chkAgree.Checked = false;
      // The handlers are attached to the inner txtInput controls because that is where the
      // keystrokes arrive.
      this.txtPassword.txtInput.PasswordChar = '●';
      this.txtUserName.txtInput.KeyDown += new KeyEventHandler(this.txtUserName_KeyDown);
      this.txtPassword.txtInput.KeyDown += new KeyEventHandler(this.txtPassword_KeyDown);
      this.defaultPassWord = "";
      this.lblVersion.Text = POSHelper.GetVersion() + ("(" + POSHelper.Memo + ")");
    }

    private void FrmLogin_Load(object sender, EventArgs e)
    {
      // The progress bar's size, position and padding are fixed in code.
      this.progressBarExt1.Size = new System.Drawing.Size(106, 46);
      this.progressBarExt1.Location = new System.Drawing.Point(133, 281);
      this.progressBarExt1.Padding = new Padding(0);
      // The main form is built here, before any login, and sized to the primary screen so
      // ShowMainForm can show it later.
      POSHelper.MainForm = new FrmMain();
      POSHelper.MainForm.Size = Screen.PrimaryScreen.Bounds.Size;
      POSHelper.CheckResolution((Form) this);
    }

    private void txtUserName_KeyDown(object sender, KeyEventArgs e)
    {
      // F1 does not return after switching the login type, so the same key event still goes
      // through the code-panel and Enter checks below.
      if (e.KeyCode == Keys.F1)
      {
        if (this.isLogining)
          return;
        this.panLoginType_MouseDown((object) null, (MouseEventArgs) null);
      }
      if (this.panQCode.Visible)
      {
        if (e.KeyCode == Keys.F5 && !this.isLogining)
          this.GetLoginCode(true);
      }
      else if (e.KeyCode == Keys.Return)
      {
        // Handled stops the default Enter processing, so the only effect is moving focus to the
        // password field.
        e.Handled = true;
        this.ActiveControl = (Control) this.txtPassword.txtInput;
      }
    }

    private void txtPassword_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.F1)
      {
        if (this.isLogining)
          return;
        this.panLoginType_MouseDown((object) null, (MouseEventArgs) null);
      }
      if (this.panQCode.Visible)
      {
        if (e.KeyCode == Keys.F5 && !this.isLogining)
          this.GetLoginCode(true);
      }
      else if (e.KeyCode == Keys.Return)
      {
        e.Handled = true;
        // Enter in the password field submits just like clicking the login label. The null
        // arguments are never read.
        this.lblLogin_MouseDown((object) null, (MouseEventArgs) null);
      }
    }

    private void lblLogin_MouseDown(object sender, MouseEventArgs e)
    {
      FrmLogin.LoginTask loginTask = new FrmLogin.LoginTask();
      loginTask.form = this;
      // The checks run in a fixed order: agreement, then username, then password. Only the first
      // failing check shows a message and moves focus.
      if (!this.chkAgree.Checked)
      {
        FrmDialog.ShowDialog(this, "请阅读并同意用户协议");
        return;
      }
      loginTask.strUserName = this.txtUserName.InputText.Trim();
      loginTask.strPassword = this.txtPassword.InputText.Trim();
      if (string.IsNullOrWhiteSpace(loginTask.strUserName))
      {
        FrmDialog.ShowLightTipMsg((Form) this, "请输入用户名");
        this.ActiveControl = (Control) this.txtUserName.txtInput;
      }
      else if (string.IsNullOrWhiteSpace(loginTask.strPassword))
      {
        FrmDialog.ShowLightTipMsg((Form) this, "请输入密码");
        this.ActiveControl = (Control) this.txtPassword.txtInput;
      }
      else
      {
        // The progress bar is shown before the isLogining check, so a repeat click during a login
        // only shows the bar again.
        this.progressBarExt1.Visible = true;
        if (this.isLogining)
          return;
        this.isLogining = true;
        this.lblMsg.Text = "正在登录...";
        loginTask.strOwnerID = Ext.ToStr(POSHelper.OwnerID);
        // Example: if OwnerID converts to "" and noePassword is "A1", the task uses "A1". If
        // OwnerID is non-empty, noePassword is ignored.
        if (string.IsNullOrEmpty(loginTask.strOwnerID) && !string.IsNullOrEmpty(this.noePassword))
          loginTask.strOwnerID = this.noePassword;
        this.noePassword = string.Empty;
        ControlHelper.ThreadRunExt((Control) this, new Action(loginTask.DoLogin), (Action<object>) null, new Control[2]
        {
          (Control) this.ucLogin,
          (Control) this.lblLogin
        }, false, (string) null, 200);
      }
    }

    private void LoginSuccessed(API_LoginEntity entity)
    {
      FrmLogin.LoginSuccessTask successTask = new FrmLogin.LoginSuccessTask();
      successTask.entity = entity;
      successTask.form = this;
      // A new upper-case GUID is stored under the server-date parameter key each time a login
      // succeeds.
      string str = Guid.NewGuid().ToString().ToUpper();
      Dictionary<string, string> parms = new Dictionary<string, string>();
      parms.Add("DB_POS_WELVOLIN_ServerSysDate", str);
      Helpers.Common.UpdateParameters(parms);
      // successTask.Run starts on a background thread before the users are saved, so the two run
      // at the same time. Being a background thread, it does not keep the process alive on exit.
      System.Threading.Thread thread = new System.Threading.Thread(new System.Threading.ThreadStart(successTask.Run));
      thread.IsBackground = true;
      thread.Start();
      // Every user in the login response is copied to a local record; a null name is stored
      // as an empty string.
      List<WELVOLIN_UserInfo> users = new List<WELVOLIN_UserInfo>();
      using (List<API_User>.Enumerator enumerator = successTask.entity.users.GetEnumerator())
      {
        while (enumerator.MoveNext())
        {
          API_User current = enumerator.Current;
          users.Add(new WELVOLIN_UserInfo()
          {
            UseID = current.id,
            UseName = current.name ?? "",
            UserPhone = current.phone,
            UsePassword = current.password,
            UserCreateTime = current.createTime.ToDateOrNull(),
            UserState = current.status
          });
        }
      }
      new UserInfoBll().SaveUser(users);
      // Blocks on Result until the local login (by phone) completes, so CurrentUser is set before the title,
      // server time and main form are updated.
      POSHelper.CurrentUser = new UserInfoBll().Login(successTask.entity.user_name, false).Result;
      POSHelper.SetTitle("");
      POSHelper.SetServerTime(successTask.entity.server_time);
      POSHelper.HideWaiting();
      POSHelper.ShowMainForm();
    }

    private void FrmLogin_VisibleChanged(object sender, EventArgs e)
    {
      if (!this.Visible)
      {
        // Hiding the form only stops timer1. The per-show timer below is left untouched.
        this.timer1.Enabled = false;
        return;
      }
      FrmLogin.ShowTimerTask timerTask = new FrmLogin.ShowTimerTask();
      timerTask.form = this;
      Screen[] allScreens = Screen.AllScreens;
      // With two or more screens, a form that is not at (0,0) is restored, moved to the origin,
      // and maximized again. It therefore maximizes on the screen that contains that point.
      if (allScreens.Length >= 2 && (this.Location.X != 0 || this.Location.Y != 0))
      {
        this.WindowState = FormWindowState.Normal;
        this.Location = new System.Drawing.Point(0, 0);
        this.WindowState = FormWindowState.Maximized;
      }
      // The previous session is reset in this order: current user, login info, services, cache,
      // then the password box.
      POSHelper.CurrentUser = null;
      POSHelper.ClearLoginInfo();
      POSHelper.StopServices();
      POSHelper.ClearCache();
      this.txtPassword.InputText = "";
      // A new ShowTimerTask and timer are created on every show, ticking every 100 ms.
      timerTask.t = new System.Windows.Forms.Timer();
      timerTask.t.Interval = 100;
      timerTask.t.Tick += new EventHandler(timerTask.Timer_Tick);
      timerTask.t.Enabled = true;
      if (!this.panQCode.Visible)
        return;
      this.GetLoginCode(true);
    }

    private void FrmLogin_FormClosing(object sender, FormClosingEventArgs e)
    {
      // When the form closes, KillMgr runs first, then the POS message is saved for POSTERIDX.
      POSHelper.KillMgr();
      POSHelper.SavePosMsg(POSHelper.POSTERIDX);
    }

    private void panQCode_VisibleChanged(object sender, EventArgs e)
    {
      if (!this.panQCode.Visible)
        return;
      // When the code panel becomes visible, the code is requested with false. F5 and showing the
      // form pass true.
      this.GetLoginCode(false);
    }
  }
}
