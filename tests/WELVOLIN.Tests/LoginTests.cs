/*
 * Tests the QR login path when the phone cancels the code. The constructor starts the cloud API
 * stub server.py on a port it chooses and takes the base URL from the first line the stub prints.
 * It then points APIUrl at that URL. The test loads a code, cancels it through the stub's own
 * endpoint and stores the resulting auth state in the form's field. It then runs CheckScanResult
 * and pumps messages until a replacement code is loaded.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using WELVOLIN.Bll;
using WELVOLIN.Common.Sys;
using WELVOLIN.POS.Forms;
using WELVOLIN.POS.Helpers;
using Xunit;

namespace WELVOLIN.Tests
{
    using Common = WELVOLIN.POS.Helpers.Common;

    /// <summary>
    /// FrmLogin's QR login when the phone cancels the shown code (FrmLogin.QrLogin CheckScanResult): nobody is signed in and
    /// FrmLogin asks the cloud API stand-in for a new code. (Confirmed code and missing agreement: PosStartupTests.)
    /// </summary>
    public class LoginTests : IDisposable
    {
        private readonly string m_dir = Path.Combine(Path.GetTempPath(), "welvolin-login-" + Guid.NewGuid().ToString("N"));
        private readonly Process m_server;
        private readonly string m_url;

        public LoginTests()
        {
            Directory.CreateDirectory(m_dir);
            Assert.True(CommonHelper.InitDB(m_dir));
            // LoginUser is static, and it is cleared so that a user left by another test cannot
            // satisfy the null check.
            Common.LoginUser = null;
            string script = Path.GetFullPath(Path.Combine(SourceDir(), "..", "..", "stubs", "CloudApi", "server.py"));
            m_server = Process.Start(new ProcessStartInfo("python3", "\"" + script + "\" --port 0 --copy-to \"" + Path.Combine(m_dir, "api.json") + "\"")
            { UseShellExecute = false, RedirectStandardOutput = true });
            // The third space-separated word of the stub's first output line is the base URL.
            // Endpoint paths are appended straight to it.
            m_url = m_server.StandardOutput.ReadLine().Split(' ')[2];
            SystemParas.Instance.SetPara(new Dictionary<string, string> { { "APIUrl", m_url } });
        }

        public void Dispose()
        {
            // Kill throws InvalidOperationException if the stub has already exited, and that is
            // caught so the folder delete still runs.
            try { m_server.Kill(); m_server.WaitForExit(5000); } catch (InvalidOperationException) { }
            try { Directory.Delete(m_dir, true); } catch { }
        }

        /// <summary>
        /// CallerFilePath gives this source file's path at compile time, and only its folder is
        /// kept.
        /// </summary>
        private static string SourceDir([CallerFilePath] string path = null) => Path.GetDirectoryName(path);

        [Fact]
        public void CancelledQrCodeSignsNobodyInAndGetsANewCode()
        {
            using (var frm = new FrmLogin())
            {
                BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
                frm.GetType().GetMethod("LoadLoginCode", flags).Invoke(frm, null);
                // The text after "key=" in authkey is the key that the stub's cancel endpoint is
                // sent.
                string cancelled = Common.LoginQrcode.authkey;
                using (var web = new WebClient())
                    web.UploadString(m_url + "_stub/qrcode/cancel", "{\"key\":\"" + cancelled.Substring(cancelled.IndexOf("key=") + 4) + "\"}");
                // The field is given the JSON of the cancelled code's current auth state before
                // CheckScanResult is invoked.
                frm.GetType().GetField("OEMJGENFAKMHPBMNNKNKFNOMNOHFHKLFFIBM", flags)
                    .SetValue(frm, fastJSON.JSON.ToJSON(APIHelper.AuthState(cancelled)));
                frm.GetType().GetMethod("CheckScanResult", flags).Invoke(frm, null);

                // Waits up to 10 seconds, pumping messages while LoginQrcode is null, which is
                // until the form has loaded a replacement code.
                DateTime until = DateTime.Now.AddSeconds(10);
                while (Common.LoginQrcode == null && DateTime.Now < until)
                    Application.DoEvents();

                Assert.Null(Common.LoginUser);
                Assert.NotNull(Common.LoginQrcode);
                // A different authkey shows that a new code was fetched rather than the cancelled
                // one kept.
                Assert.NotEqual(cancelled, Common.LoginQrcode.authkey);
            }
        }
    }
}
