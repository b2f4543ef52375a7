/*
 * Saves a batch of parameter key/value pairs, logs the change and reports the outcome through the
 * owner control. Run updates the parameters, logs them as JSON, shows a success tip only when the
 * update returned true, then calls afterAction; any exception shows its message as an error tip
 * instead.
 */
namespace WELVOLIN.POS.Forms.Settings
{
    public partial class UCPeripheral : System.Windows.Forms.UserControl
    {
        private sealed class ParameterUpdate
        {
            /// <summary>
            /// Set owner and lst before calling Run; afterAction may be left null.
            /// </summary>
            public UCPeripheral owner;
            public System.Collections.Generic.Dictionary<string, string> lst;
            public System.Action afterAction;

            internal void Run()
            {
                try
                {
                    bool success = WELVOLIN.POS.Helpers.Common.UpdateParameters(lst);

                    WELVOLIN.Common.Loger.LogFactory.DBLoger.Write(GetText(51492) + WELVOLIN.Utils.Json.ToJson(lst),
                        GetText(8116), WELVOLIN.POS.Helpers.Common.LoginUser.UseName, null);

                    // Both tips are shown through ThreadInvokerControl on owner, using owner's
                    // form.
                    WELVOLIN.Controls.ControlHelper.ThreadInvokerControl(owner, () =>
                    {
                        if (success)
                        {
                            WELVOLIN.Controls.Forms.FrmTips.ShowTipsSuccess(owner.FindForm(), GetText(51462));
                        }
                    });

                    // afterAction runs even when success is false; an exception from it goes to
                    // the catch below.
                    if (afterAction != null)
                    {
                        afterAction();
                    }
                }
                catch (System.Exception ex)
                {
                    WELVOLIN.Controls.ControlHelper.ThreadInvokerControl(owner, () =>
                    {
                        WELVOLIN.Controls.Forms.FrmTips.ShowTipsError(owner.FindForm(), ex.Message);
                    });
                }
            }

            private static string GetText(int id)
            {
                return (string)GNLMOCJGBDCGBMDKABJLMLFNKDHCIPNFPHFN.KDCBGDCBCAPMLPPKAJEJHDAMKOBGHJMHFHOJ.KX0HrYNeb(id);
            }
        }
    }
}
