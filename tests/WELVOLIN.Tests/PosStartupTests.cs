/*
 * Drives the POS start-up steps and the QR-code login against a fresh SQLite database in a
 * per-test temp folder. For the login tests it also runs a cloud API from stubs/CloudApi/server.py
 * under python3. The constructor builds the database and clears Common.LoginUser, so every test
 * starts with no cashier. StartApi must run before ScanAndConfirm, because it is what points the
 * APIUrl parameter at the server. Private form methods are reached by reflection through Call, and
 * Dispose kills the server and deletes the folder.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Reflection;
using System.Runtime.CompilerServices;
using WELVOLIN.Bll;
using WELVOLIN.Common.Sys;
using WELVOLIN.Models;
using WELVOLIN.POS.Forms;
using WELVOLIN.POS.Helpers;
using Xunit;

namespace WELVOLIN.Tests
{
    using Common = WELVOLIN.POS.Helpers.Common;

    /// <summary>
    /// The POS start-up work through Program.Main's own steps (database, upgrade check, parameters), and the QR login's
    /// success and refusal branches (FrmLogin.LoginSuccessed / CheckScanResult) against the cloud API stand-in.
    /// </summary>
    public class PosStartupTests : IDisposable
    {
        /// <summary>
        /// A unique folder per test class instance, so each test gets its own database files and
        /// nothing carries over between tests.
        /// </summary>
        private readonly string m_dir = Path.Combine(Path.GetTempPath(), "welvolin-pos-" + Guid.NewGuid().ToString("N"));
        private readonly string m_data;
        private Process m_server;

        public PosStartupTests()
        {
            Directory.CreateDirectory(m_dir);
            // Passed to the server as --copy-to; the tests themselves only name this file and
            // never read it.
            m_data = Path.Combine(m_dir, "cloudapi.json");
            // Every test depends on a working database, so a failed InitDB stops the test here
            // rather than later with a confusing error.
            Assert.True(CommonHelper.InitDB(m_dir));
            // LoginUser is static and shared by all tests; resetting it keeps a login from an
            // earlier test from satisfying the null check in the refusal test.
            Common.LoginUser = null;
        }

        public void Dispose()
        {
            // m_server stays null in tests that never call StartApi; Kill throws
            // InvalidOperationException when the process has already exited, which is ignored.
            try { m_server?.Kill(); m_server?.WaitForExit(5000); } catch (InvalidOperationException) { }
            try { Directory.Delete(m_dir, true); } catch { }
        }

        /// <summary>
        /// CallerFilePath fills in the compile-time path of this source file, so the stubs folder
        /// is found relative to the source tree rather than the test's working directory.
        /// </summary>
        private static string SourceDir([CallerFilePath] string path = null) => Path.GetDirectoryName(path);

        /// <summary>Starts the stand-in on a free port and points the APIUrl setting at it.</summary>
        private string StartApi()
        {
            string script = Path.GetFullPath(Path.Combine(SourceDir(), "..", "..", "stubs", "CloudApi", "server.py"));
            // Port 0 is passed so the server picks a free port itself; stdout is redirected
            // because the chosen URL is read from it.
            m_server = Process.Start(new ProcessStartInfo("python3", "\"" + script + "\" --port 0 --copy-to \"" + m_data + "\"")
            { UseShellExecute = false, RedirectStandardOutput = true });
            // Blocks until the server prints its first line, then takes the third space-separated
            // word as the base URL.
            string url = m_server.StandardOutput.ReadLine().Split(' ')[2];
            // SetPara stores the URL that the APIHelper and Common calls made afterwards use.
            SystemParas.Instance.SetPara(new Dictionary<string, string> { { "APIUrl", url } });
            return url;
        }

        /// <summary>A person scans the shown code and confirms it as the cashier.</summary>
        private API_LoginEntity ScanAndConfirm(string url)
        {
            var qrcode = (API_AuthQrcode)Common.GetLoginQrCode();
            // The key is everything after "key=" in authkey; for an authkey ending in "?key=ab"
            // the key sent is "ab".
            string key = qrcode.authkey.Substring(qrcode.authkey.IndexOf("key=") + 4);
            using (var web = new WebClient())
                web.UploadString(url + "_stub/qrcode/confirm", "{\"key\":\"" + key + "\",\"username\":\"13800000001\"}");
            // Polls the login state for the same authkey, after the confirmation has been
            // recorded.
            return APIHelper.AuthState(qrcode.authkey);
        }

        /// <summary>
        /// Only non-public instance methods are found; a public method name makes GetMethod return
        /// null and the call fails with a NullReferenceException.
        /// </summary>
        private static object Call(object target, string method, params object[] args) =>
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args);

        [Fact]
        public void StartupChecksDatabaseAndLoadsParameters()
        {
            new Sys_ParameterBll().Insert(new WELVOLIN_Sys_Parameter { ParaCode = "Owner", ParaName = "Owner", ParaValue = "10001" });
            Assert.True(Common.UpgradeSql());
            Assert.True(Common.LoadParameters());
            Assert.Equal("10001", SystemParas.Instance.Owner);

            // A database older than the upgrade steps fails the check, and Program.Main stops.
            new Sys_ParameterBll().m_dalBase.ExecuteBySql("UPDATE WELVOLIN_Sys_Parameter SET ParaValue='' WHERE ParaCode='Sql_Upgradesqlversion'");
            Assert.False(Common.UpgradeSql());
        }

        [Fact]
        public void ConfirmedQrLoginSavesCashierAndOpensShift()
        {
            API_LoginEntity entity = ScanAndConfirm(StartApi());
            // The state string exactly as the server reports it for a confirmed scan, including
            // its spelling.
            Assert.Equal("WaitConfirem", entity.state);

            using (var frm = new FrmLogin())
                Call(frm, "LoginSuccessed", entity);

            Assert.Equal("13800000001", Common.LoginUser.UserPhone);
            // 0 here means the cashier's shift is still open, with no handover yet.
            Assert.Equal(0, Common.LoginUser.Shifts.IsShifts);
            // Exactly one shift row, which shows the login opened a single shift.
            Assert.Single(new ShiftsBll().Search("").Result);
        }

        [Fact]
        public void QrLoginWithoutAgreementIsRefused()
        {
            API_LoginEntity entity = ScanAndConfirm(StartApi());

            using (var frm = new FrmLogin())
            {
                // The scan result is planted as JSON in this private field, so that
                // CheckScanResult reads it as though the scan had just arrived.
                frm.GetType().GetField("OEMJGENFAKMHPBMNNKNKFNOMNOHFHKLFFIBM", BindingFlags.Instance | BindingFlags.NonPublic)
                    .SetValue(frm, fastJSON.JSON.ToJSON(entity));
                Call(frm, "CheckScanResult");
            }

            Assert.Null(Common.LoginUser);
            // The refused login leaves the server-date parameter unsaved, in addition to leaving
            // no user and no shift.
            Assert.Null(new Sys_ParameterBll().SelectEntity("DB_POS_WELVOLIN_ServerSysDate"));
            Assert.Empty(new ShiftsBll().Search("").Result);
        }
    }
}
