/*
 * Runs a password login against the API and sends each outcome to a UI handler. hs calls
 * APIHelper.Login with the stored user name, password and owner id, then branches on the returned
 * code. One code makes and saves a new GUID parameter, another opens owner selection, and the
 * success code records the owner and logs the login before CompleteLogin runs. If the API call
 * throws, the stored POSCanUse value decides between an offline check against a locally loaded
 * user and a connection warning. Handlers are passed with the form hq to
 * ControlHelper.ThreadInvokerControl, and ResetLoginState is passed the same way from a finally
 * block.
 */
namespace WELVOLIN.POS.Forms
{
    using WELVOLIN.Bll;
    using WELVOLIN.Common.Loger;
    using WELVOLIN.Common.Sys;
    using WELVOLIN.Controls;
    using WELVOLIN.Controls.Forms;
    using WELVOLIN.POS.Helpers;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;

    public partial class FrmLogin : FrmBase
    {
        private sealed partial class ak
        {
            /// <summary>
            /// The outer finally queues ResetLoginState even after the early returns below. The
            /// middle catch only logs exceptions raised inside the fallback code of the inner
            /// catch.
            /// </summary>
            public void hs()
            {
                try
                {
                    try
                    {
                        try
                        {
                            // The state object carries the API result into ChooseOwner and
                            // CompleteLogin, which run later as delegates and need both
                            // loginResult and a link back to this instance.
                            BJADLFKCAFNGIIEIPHEJBLIJJIBLJCECDLAK state = new BJADLFKCAFNGIIEIPHEJBLIJJIBLJCECDLAK();
                            state.parent = this;
                            state.loginResult = APIHelper.Login(strUserName, strPassword, false, strOwnerID);

                            if (state.loginResult.code == GetString(9942))
                            {
                                string guid = string.Empty;
                                string useGuid;
                                // Draws new GUIDs and stops at the first one for which
                                // Common.GetUseGuid returns a different string; it repeats only
                                // while GetUseGuid hands its input back unchanged.
                                do
                                {
                                    guid = Guid.NewGuid().ToString();
                                    useGuid = Common.GetUseGuid(guid);
                                } while (guid == useGuid);

                                // The new GUID is saved as a parameter and the user only sees a
                                // warning. No login completes on this code, so the early return
                                // skips CompleteLogin.
                                Dictionary<string, string> parameters = new Dictionary<string, string>();
                                parameters.Add(GetString(9022), guid);
                                Common.UpdateParameters(parameters);
                                ControlHelper.ThreadInvokerControl(hq, ShowGuidWarning);
                                return;
                            }

                            // After a choice, the owner picker stores the owner id on hq rather
                            // than completing a login here.
                            if (state.loginResult.code == GetString(29774))
                            {
                                ControlHelper.ThreadInvokerControl(hq, state.ChooseOwner);
                                return;
                            }

                            if (state.loginResult.code == GetString(3838))
                            {
                                Dictionary<string, string> ownerParameters = new Dictionary<string, string>();
                                ownerParameters[GetString(48718)] = state.loginResult.owner;
                                // The owner parameter is written only when the returned owner
                                // differs from the one in SystemParas, so repeated logins to the
                                // same owner skip the write.
                                if (SystemParas.Instance.Owner != state.loginResult.owner)
                                {
                                    Common.UpdateParameters(ownerParameters);
                                }
                                hq.LoginSuccessed(state.loginResult);
                                // Swallowing a failed database log write keeps it out of the catch
                                // below, which would otherwise treat it like a failed API call and
                                // start the offline path.
                                try
                                {
                                    LogFactory.DBLoger.Write(GetString(9966), GetString(9966), Common.LoginUser.UseName, null);
                                }
                                catch
                                {
                                }
                            }

                            // Reached for the success code and for any code that matches none of
                            // the three checks above; CompleteLogin decides again from loginResult
                            // what to show.
                            ControlHelper.ThreadInvokerControl(hq, state.CompleteLogin);
                        }
                        catch (Exception ex)
                        {
                            LogFactory.FileLoger.WriteError(GetString(48732), ex);
                            // Offline login goes ahead only when POSCanUse differs from its
                            // GetUseGuid result, is at least 30 characters and has at least four
                            // hyphens. A standard GUID string is 36 characters with four hyphens,
                            // so it passes the last two tests.
                            string posCanUse = SystemParas.Instance.POSCanUse;
                            string useGuid = Common.GetUseGuid(posCanUse);
                            if (useGuid != posCanUse && posCanUse.Length >= 30 && posCanUse.Count(c => c == '-') >= 4)
                            {
                                // The user is loaded through UserInfoBll by name only; the typed
                                // password is compared against it in LoginOffline.
                                Common.LoginUser = new UserInfoBll().Login(strUserName, false).Result;
                                Common.PWD = strPassword;
                                ControlHelper.ThreadInvokerControl(hq, LoginOffline);
                            }
                            else
                            {
                                ControlHelper.ThreadInvokerControl(hq, ShowConnectionWarning);
                                return;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        LogFactory.FileLoger.WriteError(GetString(48756), ex);
                    }
                }
                finally
                {
                    // Runs on every exit path, including the early returns and the offline
                    // fallback.
                    ControlHelper.ThreadInvokerControl(hq, ResetLoginState);
                }
            }

            private void ShowGuidWarning()
            {
                FrmTips.ShowTipsWarning(hq, GetString(10042));
            }

            private void ShowConnectionWarning()
            {
                FrmTips.ShowTipsWarning(hq, GetString(48774));
                hq.ActiveControl = hq.GAFBNOCKCGOBADBDOAPIJBPFNFLMPIGNDFKL.txtInput;
            }

            /// <summary>
            /// A null user and a password mismatch show the same warning. A match, comparing
            /// Common.GetPwd of the typed name and password with the stored UsePassword, opens
            /// FrmMain without any API call.
            /// </summary>
            public void LoginOffline()
            {
                if (Common.LoginUser == null)
                {
                    FrmTips.ShowTipsWarning(hq, GetString(48834));
                    hq.ActiveControl = hq.GAFBNOCKCGOBADBDOAPIJBPFNFLMPIGNDFKL.txtInput;
                }
                else
                {
                    string password = Common.GetPwd(strUserName, strPassword);
                    if (password == Common.LoginUser.UsePassword)
                    {
                        try
                        {
                            LogFactory.DBLoger.Write(GetString(9966), GetString(9966), Common.LoginUser.UseName, null);
                        }
                        catch
                        {
                        }
                        // The login form is hidden before the main form is shown and its
                        // Common_IMInitEvent is called with null arguments.
                        hq.Hide();
                        Common.FrmMain.Show();
                        Common.FrmMain.Common_IMInitEvent(null, null);
                    }
                    else
                    {
                        FrmTips.ShowTipsWarning(hq, GetString(48834));
                        ControlHelper.SetForegroundWindow(hq.Handle);
                        hq.ActiveControl = hq.CMOOEBPIAGDFLEGDOKKOIKAGBDKNLGOPNDID.txtInput;
                        // The window is brought to the foreground and focus moved to the
                        // CMOOEBPIAGDFLEGDOKKOIKAGBDKNLGOPNDID input first, so the sent keys reach
                        // that input.
                        SendKeys.Send(GetString(48856));
                    }
                }
                // These two updates run whichever branch was taken.
                hq.NCLIFDCCCLNCPPMBBGDDBELPBBBDOOPDIIAA.Text = GetString(9266);
                hq.FGIGPCJLIDGIPKAHNFKKJNCGPAILFLPNFHDA.Visible = false;
            }

            private void ResetLoginState()
            {
                hq.FGIGPCJLIDGIPKAHNFKKJNCGPAILFLPNFHDA.Visible = false;
                hq.PIBFBOMGJIAMIJOAIDNFCLDICKNMCPDNDAIM = false;
                hq.NCLIFDCCCLNCPPMBBGDDBELPBBBDOOPDIIAA.Text = GetString(9266);
            }

            /// <summary>
            /// Texts and result codes in this file come from this lookup by numeric id, so checks
            /// such as loginResult.code == GetString(3838) depend on the values it returns.
            /// </summary>
            private static string GetString(int id)
            {
                return (string)GNLMOCJGBDCGBMDKABJLMLFNKDHCIPNFPHFN.KDCBGDCBCAPMLPPKAJEJHDAMKOBGHJMHFHOJ.KX0HrYNeb(id);
            }

            private sealed partial class BJADLFKCAFNGIIEIPHEJBLIJJIBLJCECDLAK
            {
                /// <summary>
                /// Both fields are set in hs before any delegate is queued; the form is always
                /// reached through parent.hq.
                /// </summary>
                public ak parent;
                public API_LoginEntity loginResult;

                public void ChooseOwner()
                {
                    FrmSelectOwner frmSelectOwner = new FrmSelectOwner(loginResult.listOwner);
                    // Cancelling leaves the owner id on hq unchanged and does nothing else.
                    if (frmSelectOwner.ShowDialog(parent.hq) != DialogResult.OK)
                    {
                        return;
                    }
                    string ownerId = frmSelectOwner.SelectOwner.ownerId;
                    parent.hq.EKHFPMBLEEIFEKBBLBJIHONKGOJEOBCDKIIE = ownerId;
                    parent.hq.ActiveControl = parent.hq.CMOOEBPIAGDFLEGDOKKOIKAGBDKNLGOPNDID.txtInput;
                    cvs(GetString(48870));
                }

                public void CompleteLogin()
                {
                    // Uses the same id 3838 that hs treats as success. The else branch handles
                    // every other result, including codes that hs did not match.
                    if (cvz(cvt(loginResult), GetString(3838)))
                    {
                        cvu(parent.hq);
                        cvv(cvp());
                    }
                    else
                    {
                        cwb(parent.hq, cwa(GetString(48888), cvw(loginResult)));
                        AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(cvx(parent.hq));
                        parent.hq.ActiveControl = parent.hq.CMOOEBPIAGDFLEGDOKKOIKAGBDKNLGOPNDID.txtInput;
                        cvs(GetString(48856));
                    }
                    // Runs after both branches and targets the same label and text, and the same
                    // control with false, that ResetLoginState sets directly.
                    cwc(parent.hq.NCLIFDCCCLNCPPMBBGDDBELPBBBDOOPDIIAA, GetString(9266));
                    AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(parent.hq.FGIGPCJLIDGIPKAHNFKKJNCGPAILFLPNFHDA, false);
                }
            }
        }
    }
}
