/*
 * Static helpers each wrap one call: a string lookup by id, JSON conversion, concatenation,
 * reading the login user's name, running an action through ControlHelper, finding a control's form
 * and showing an error tip. The nested ResultClosure reports a save's outcome through owner.rb,
 * either with a success tip or by reinitializing the label printer.
 */
using System;
using System.Windows.Forms;
using WELVOLIN.Controls;
using WELVOLIN.Controls.Forms;
using WELVOLIN.Models;

namespace WELVOLIN.POS.Forms.Settings
{
    public partial class UCLabelPrinter : UserControl
    {
        private sealed partial class SaveClosure
        {
            internal static string GetString(int id)
            {
                // The cast throws InvalidCastException if the lookup returns a non-string; null
                // passes through as null.
                return (string)GNLMOCJGBDCGBMDKABJLMLFNKDHCIPNFPHFN.KDCBGDCBCAPMLPPKAJEJHDAMKOBGHJMHFHOJ.KX0HrYNeb(id);
            }

            internal static string ToJson(object value)
            {
                return WELVOLIN.Utils.Json.ToJson(value);
            }

            internal static string Concat(string first, string second)
            {
                return string.Concat(first, second);
            }

            internal static object GetLoginUser()
            {
                return WELVOLIN.POS.Helpers.Common.LoginUser;
            }

            internal static string GetUserName(object user)
            {
                // The cast throws InvalidCastException when the login user is not a
                // WELVOLIN_UserInfo.
                return ((WELVOLIN_UserInfo)user).UseName;
            }

            internal static void InvokeOnControl(Control control, Action action)
            {
                ControlHelper.ThreadInvokerControl(control, action);
            }

            internal static Form FindForm(Control control)
            {
                return control.FindForm();
            }

            internal static string GetMessage(Exception ex)
            {
                return ex.Message;
            }

            internal static object ShowError(Form form, string message)
            {
                return FrmTips.ShowTipsError(form, message);
            }

            private sealed class ResultClosure
            {
                /// <summary>
                /// Must be assigned before ShowResult runs, since both branches read owner.rb and
                /// the reinit branch reads owner.blnReload; a null owner throws
                /// NullReferenceException.
                /// </summary>
                public SaveClosure owner;

                public bool reinitPrinter;

                public void ShowResult()
                {
                    // The branches are exclusive: a reinitialization shows no success tip.
                    if (!reinitPrinter)
                    {
                        FrmTips.ShowTipsSuccess(owner.rb.FindForm(), GetString(51462));
                        return;
                    }
                    WELVOLIN.POS.Helpers.Common.InitLabelPrinter();
                    // Data is reloaded only after a printer reinit, and only when owner.blnReload
                    // is true.
                    if (owner.blnReload)
                    {
                        owner.rb.LoadData();
                    }
                }
            }
        }
    }
}
