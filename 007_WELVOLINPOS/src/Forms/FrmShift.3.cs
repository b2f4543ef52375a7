/*
 * Maps a hotkey action string to a button on the owning shift form, either running that button's
 * click handler or showing hotkey hints. The caller sets strHotAction and owner before calling
 * Run. Each action is compared against a string looked up by numeric id through GetString, so
 * matching depends on that lookup returning the same text the caller used.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WELVOLIN.Common;
using WELVOLIN.Controls;
using WELVOLIN.Controls.Controls;
using WELVOLIN.Controls.Forms;
using WELVOLIN.Models;
using WELVOLIN.POS.Helpers.Models.SettlementReport;
using WELVOLIN.POS.Models;
using WELVOLIN.Bll;
using WELVOLIN.Common.Sys;
using POS.Model.Models;
using WELVOLIN.POS.Helpers;
using System.Runtime.CompilerServices;
using WELVOLIN.POS.Helpers.POS;
using WELVOLIN.POS.Helpers.SPRT;
using WELVOLIN.POS.Enums;
using WELVOLIN.POS.Messages;
using WELVOLIN.POS.ModelDto;
using WELVOLIN.Utils;
using WELVOLIN.POS.Helpers.Exts;
using WELVOLIN.Common.Helper;

namespace WELVOLIN.POS.Forms
{
    /// <summary>
    /// 交接班
    /// </summary>
    public partial class FrmShift : WELVOLIN.Controls.Forms.FrmWithTitle
    {
        /// <summary>
        /// Carries the pending action and the form it acts on, so Run can be invoked later without
        /// arguments.
        /// </summary>
        private sealed class HotActionHandler
        {
            public string strHotAction;
            /// <summary>
            /// Must be set before Run for any matching action, since every branch goes through it.
            /// </summary>
            public FrmShift owner;

            public void Run()
            {
                string action = strHotAction;
                // A null action is ignored; an action matching no branch also falls through and
                // does nothing.
                if (action == null)
                {
                    return;
                }
                if (action == GetString(48528))
                {
                    // Passes null for sender and event arguments, so the click handlers get no
                    // event source.
                    this.owner.btnPrint_BtnClick(null, null);
                }
                else if (action == GetString(49840))
                {
                    this.owner.btnShift_BtnClick(null, null);
                }
                else if (action == GetString(49854))
                {
                    this.owner.btnDuiZhang_BtnClick(null, null);
                }
                else if (action == GetString(49256))
                {
                    this.owner.btnExit_BtnClick(null, null);
                }
                else if (action == GetString(47110))
                {
                    // Builds one hint for each of three buttons, using as each hint's key the same
                    // id its action is matched against, so a shown hint names the action that
                    // triggers that button.
                    List<HotKeyTipsEntity> dialogHotkeys = new List<HotKeyTipsEntity>();
                    // RectangleToScreen turns the button's client area into screen coordinates so
                    // the hint lines up with the button wherever the form sits.
                    dialogHotkeys.Add(new HotKeyTipsEntity
                    {
                        Keys = new List<string> { GetString(48528) },
                        TipLocation = WELVOLIN.Controls.Forms.AnchorTipsLocation.Right,
                        Rect = this.owner.btnPrint.RectangleToScreen(this.owner.btnPrint.ClientRectangle)
                    });
                    dialogHotkeys.Add(new HotKeyTipsEntity
                    {
                        Keys = new List<string> { GetString(49840) },
                        TipLocation = WELVOLIN.Controls.Forms.AnchorTipsLocation.Right,
                        Rect = this.owner.btnShift.RectangleToScreen(this.owner.btnShift.ClientRectangle)
                    });
                    dialogHotkeys.Add(new HotKeyTipsEntity
                    {
                        Keys = new List<string> { GetString(49256) },
                        TipLocation = WELVOLIN.Controls.Forms.AnchorTipsLocation.Right,
                        Rect = this.owner.btnExit.RectangleToScreen(this.owner.btnExit.ClientRectangle)
                    });
                    // Shows the three collected hints together, with a caption looked up by id.
                    WELVOLIN.POS.Helpers.Common.ShowHotkeyHelper(dialogHotkeys, GetString(14612));

                    // btnDuiZhang is left out of the list and gets its own anchored tip instead,
                    // placed to the right of the button.
                    Rectangle hotkeyRect = this.owner.btnDuiZhang.RectangleToScreen(this.owner.btnDuiZhang.ClientRectangle);
                    WELVOLIN.Controls.Forms.FrmAnchorTips.ShowTips(hotkeyRect, GetString(48486), WELVOLIN.Controls.Forms.AnchorTipsLocation.Right, null, null, 10, 5000, null);
                }
            }

            /// <summary>
            /// Looks up a string by integer id and casts the lookup result to string.
            /// </summary>
            private static string GetString(int id)
            {
                return (string)GNLMOCJGBDCGBMDKABJLMLFNKDHCIPNFPHFN.KDCBGDCBCAPMLPPKAJEJHDAMKOBGHJMHFHOJ.KX0HrYNeb(id);
            }
        }
    }
}
