/*
 * Exposes login-time program state such as the main form, the current user and the owner under
 * helper names, reading and writing through Common and SystemParas. It also prepares and sizes the
 * main form and stops the upload threads on logout.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using WELVOLIN.Models;
using WELVOLIN.POS.Forms;

namespace WELVOLIN.POS.Helpers
{
    /// <summary>
    /// 登录窗体用到的程序状态。主窗体与当前用户放在 Common（FrmMain、LoginUser），这里只是它们的另一个名字。
    /// </summary>
    public static class POSHelper
    {
        /// <summary>终端序号（保存终端信息时用）</summary>
        public static string POSTERIDX { get; set; }

        /// <summary>版本说明，显示在版本号后</summary>
        public static string Memo { get { return Application.ProductName; } }

        public static FrmMain MainForm
        {
            get { return Common.FrmMain; }
            set { Common.FrmMain = value; }
        }

        public static WELVOLIN_UserInfo CurrentUser
        {
            get { return Common.LoginUser; }
            set { Common.LoginUser = value; }
        }

        /// <summary>当前商户：登录后保存的 Owner 参数</summary>
        public static string OwnerID
        {
            // Read on every access, so it reflects the Owner parameter currently saved in
            // SystemParas.
            get { return WELVOLIN.Common.Sys.SystemParas.Instance.Owner; }
        }

        public static string GetVersion()
        {
            return Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        /// <summary>
        /// 准备主窗体：登录成功后由调用方显示
        /// </summary>
        public static void ShowMainForm()
        {
            // A new main form is created only when none exists or the old one was disposed, and it
            // is sized to the primary screen. Showing it is left to the caller.
            if (Common.FrmMain == null || Common.FrmMain.IsDisposed)
            {
                Common.FrmMain = new FrmMain();
                Common.FrmMain.Size = Screen.PrimaryScreen.Bounds.Size;
            }
        }

        /// <summary>窗体大于屏幕时铺满屏幕</summary>
        public static void CheckResolution(Form frm)
        {
            var screen = Screen.PrimaryScreen.Bounds.Size;
            // Exceeding the screen in either width or height is enough to maximize the form.
            if (frm.Width > screen.Width || frm.Height > screen.Height)
                frm.WindowState = FormWindowState.Maximized;
        }

        public static void SetTitle(string title)
        {
            if (Common.FrmMain != null && !Common.FrmMain.IsDisposed)
                Common.FrmMain.Text = string.IsNullOrEmpty(title) ? Application.ProductName : title;
        }

        /// <summary>服务器时间只用于显示，本机时钟由 InitLochostTime 校准</summary>
        public static void SetServerTime(string serverTime)
        {
        }

        public static void HideWaiting()
        {
        }

        public static void ClearLoginInfo()
        {
            Common.PWD = null;
        }

        /// <summary>登出时停止订单、日志上传线程（登录后 LoginSuccessTask 再启动）</summary>
        public static void StopServices()
        {
            // Both the order upload and the log upload threads are stopped.
            Common.StopUploadOrder();
            Common.StopUpdateLog();
        }

        public static void ClearCache()
        {
        }

        public static void KillMgr()
        {
        }

        public static void SavePosMsg(string posIdx)
        {
        }
    }
}
