/*
 * Runs the QR-code login on the login form. LoadLoginCode asks PosHelpers for a code and shows the
 * loading image, or the failure image if the request throws. CheckScanResult reads a JSON scan
 * status from OEMJGENFAKMHPBMNNKNKFNOMNOHFHKLFFIBM and branches on its state. WaitScan warns the
 * user and stores a new GUID. WaitConfirem logs in and opens the main screen. Canceled or Expired
 * requests a fresh code. Every control change goes through InvokeUI.
 */
using Gecko;
using WELVOLIN.Bll;
using WELVOLIN.Common.Sys;
using WELVOLIN.Controls;
using WELVOLIN.Controls.Controls;
using WELVOLIN.Controls.Forms;
using WELVOLIN.Models;
using WELVOLIN.POS.Helpers;
using WELVOLIN.POS.Properties;
using WELVOLIN.Utils;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using PosHelpers = WELVOLIN.POS.Helpers.Common;

namespace WELVOLIN.POS.Forms
{
    public partial class FrmLogin : WELVOLIN.Controls.Forms.FrmBase
    {
        /// <summary>
        /// h获取登录二维码
        /// </summary>
        private void LoadLoginCode()
        {
            // Any failure while fetching the code is logged under the GetLoginCode name, and the
            // failure image replaces the loading image.
            try
            {
                // The result is cast to API_AuthQrcode, so a value of another type throws and ends
                // up in the catch below.
                API_AuthQrcode qrcode = (API_AuthQrcode)PosHelpers.GetLoginQrCode();
                this.InvokeUI(() =>
                {
                    JDAKMLJBFNLFIHNIJHOLPHMIDHIFFAILMEJO.Image = Resources.LoadingQrcode;
                });
            }
            catch (Exception ex)
            {
                Logger.Write(this.Text, nameof(GetLoginCode), ex);
                this.InvokeUI(() =>
                {
                    JDAKMLJBFNLFIHNIJHOLPHMIDHIFFAILMEJO.Image = Resources.FailedQrcode;
                });
            }
        }

        private void CheckScanResult()
        {
            try
            {
                // A null or malformed JSON status throws here and reaches the outer catch, which
                // shows the failure image.
                API_LoginEntity entify = fastJSON.JSON.ToObject<API_LoginEntity>(OEMJGENFAKMHPBMNNKNKFNOMNOHFHKLFFIBM);
                // States are compared as exact, case-sensitive strings. Any other state skips
                // every branch, and only the finally block runs.
                if (entify.state == "WaitScan")
                {
                    this.InvokeUI(() =>
                    {
                        LPGBIDMIINFKGBECGGFAGNKEAKDHOCKFHHNK.Enabled = false;
                        JDAKMLJBFNLFIHNIJHOLPHMIDHIFFAILMEJO.Image = Resources.FailedQrcode;
                        FrmTips.ShowTipsWarning(this, "二维码状态异常，请刷新后重试");
                    });
                    string guid = string.Empty;
                    string usedGuid;
                    // New GUIDs are drawn until GetUseGuid returns the same one it was given. Only
                    // that accepted value is saved under ConfigKey.LOGIN_QRCODE.
                    do
                    {
                        guid = Guid.NewGuid().ToString();
                        usedGuid = PosHelpers.GetUseGuid(guid);
                    } while (guid != usedGuid);
                    Dictionary<string, string> dic = new Dictionary<string, string>();
                    dic.Add(ConfigKey.LOGIN_QRCODE, guid);
                    PosHelpers.UpdateParameters(dic);
                    return;
                }
                else if (entify.state == "WaitConfirem")
                {
                    // Login goes ahead only when MHNPAAHBFNIICOMJAICPCLAEKNDAEBEALIIM is checked.
                    // Otherwise the user is told to read the terms and nothing else changes.
                    if (!MHNPAAHBFNIICOMJAICPCLAEKNDAEBEALIIM.Checked)
                    {
                        this.InvokeUI(() =>
                        {
                            FrmTips.ShowTipsInfo(this, "请阅读服务条款");
                        });
                        return;
                    }
                    // PIBFBOMGJIAMIJOAIDNFCLDICKNMCPDNDAIM stays true through login and the whole
                    // main-screen session. The finally below resets it even if LoginSuccessed
                    // throws.
                    PIBFBOMGJIAMIJOAIDNFCLDICKNMCPDNDAIM = true;
                    this.InvokeUI(() =>
                    {
                        this.LPGBIDMIINFKGBECGGFAGNKEAKDHOCKFHHNK.Enabled = false;
                        JDAKMLJBFNLFIHNIJHOLPHMIDHIFFAILMEJO.Image = Resources.LoadingQrcode;
                    });
                    try
                    {
                        LoginSuccessed(entify);
                        this.InvokeUI(() =>
                        {
                            Hide();
                            // ShowDialog blocks until the main screen closes, so the exit log line
                            // after it is written only then.
                            PosHelpers.FrmMain.ShowDialog();
                        });
                        PosHelpers.CurrentLog.Write("客户端已退出", "client");
                        // The program ends with its main screen unless the login form came back (shift to login).
                        this.InvokeUI(() => { if (!Visible) Application.Exit(); });
                    }
                    catch (Exception ex)
                    {
                        // A login error is only logged here. The loading image and the disabled
                        // control stay as they are.
                        Logger.Write(this.Text, "LoginSuccessed", ex);
                    }
                    finally
                    {
                        PIBFBOMGJIAMIJOAIDNFCLDICKNMCPDNDAIM = false;
                    }
                }
                else if (entify.state == "Canceled" || entify.state == "Expired")
                {
                    this.InvokeUI(() =>
                    {
                        LPGBIDMIINFKGBECGGFAGNKEAKDHOCKFHHNK.Enabled = false;
                        // The counter goes back to 0 before GetLoginCode(true) asks for a fresh
                        // code.
                        NGKLJGIDEIELAMCLKJLENGALNMPPMMGCBIPC = 0;
                        GetLoginCode(true);
                    });
                }
            }
            catch (Exception ex)
            {
                this.InvokeUI(() =>
                {
                    LPGBIDMIINFKGBECGGFAGNKEAKDHOCKFHHNK.Enabled = false;
                    JDAKMLJBFNLFIHNIJHOLPHMIDHIFFAILMEJO.Image = Resources.FailedQrcode;
                });
                Logger.Write(this.Text, "CheckScanResult", ex);
            }
            finally
            {
                // The flag is cleared on every exit path, including both early returns above.
                NKBHPAPONELANIMFOJMCBLKHCDBFBOLLLHGK = false;
            }
        }
    }
}
