/*
 * Turns an Alt+H keypress on the payment form into one payment-screen action, chosen by a string
 * that SplashForm.GetStrHotAction returns. The key handler reads that string at once and queues
 * the matching work on the form's message loop with BeginInvoke. Four values press the keypad's
 * money buttons, three press the pay-type buttons, two press the action buttons, and "上" draws
 * hotkey tips beside those same controls. Any other string, including null, matches no case and
 * does nothing.
 */
using WELVOLIN.Bll;
using WELVOLIN.Common;
using WELVOLIN.Controls;
using WELVOLIN.Controls.Data;
using WELVOLIN.Controls.Forms;
using WELVOLIN.Controls.Utils;
using WELVOLIN.Models;
using WELVOLIN.Models.MMbean;
using WELVOLIN.Models.NumbersBean;
using WELVOLIN.POS.Helpers;
using WELVOLIN.PrinterService;
using WELVOLIN.Utils;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace WELVOLIN.POS.Forms
{
    public partial class FrmPay : FrmWithTitle
    {
		/// <summary>
		/// Hides the base form's handler of the same name with 'new', so the base version runs only
		/// when a call is made through a base-typed reference.
		/// </summary>
		public new void FrmPay_KeyDown(object sender, KeyEventArgs e)
		{
			// Reacts only to Alt+H, and only while blnShow is false; every other key or modifier
			// falls straight through.
			bool flag = !this.blnShow && e.KeyCode == Keys.H && e.Modifiers == Keys.Alt;
			if (flag)
			{
				// Reads the action before BeginInvoke, so the queued delegate uses the value as it
				// was at the moment of the keypress.
				string strHotAction = SplashForm.GetStrHotAction();
				// BeginInvoke returns at once, so the clicks and tips run after this key event has
				// finished.
				base.BeginInvoke(new MethodInvoker(delegate
				{
					switch (strHotAction)
					{
					// ESC, ENTER, F1 and F2 map in order to the keypad's Money1Click through
					// Money4Click.
					case "ESC":
						this.ucKeyBorderPay.Money1Click();
						break;
					case "ENTER":
						this.ucKeyBorderPay.Money2Click();
						break;
					case "F1":
						this.ucKeyBorderPay.Money3Click();
						break;
					case "F2":
						this.ucKeyBorderPay.Money4Click();
						break;
					// Passes the pay-type button itself as the sender, so one shared handler can
					// tell which of the three was chosen.
					case "F3":
						this.btnPayType_BtnClick(this.btnPayType1, null);
						break;
					case "F4":
						this.btnPayType_BtnClick(this.btnPayType2, null);
						break;
					case "F5":
						this.btnPayType_BtnClick(this.btnPayType3, null);
						break;
					case "F6":
						this.btnAction1_BtnClick(null, null);
						break;
					case "F8":
						this.btnAction2_BtnClick(null, null);
						break;
					// Builds one tip per mapped key and shows them all together, followed by two
					// extra anchored labels.
					case "上":
					{
						List<HotKeyTipsEntity> list = new List<HotKeyTipsEntity>();
						HotKeyTipsEntity hotKeyTipsEntity = new HotKeyTipsEntity();
						hotKeyTipsEntity.Keys = new List<string>
						{
							"ESC"
						};
						hotKeyTipsEntity.TipLocation = AnchorTipsLocation.Left;
						hotKeyTipsEntity.Rect = this.ucKeyBorderPay.RectangleToScreen(this.ucKeyBorderPay.ClientRectangle);
						// Each keypad tip is placed from the keypad's screen rectangle, with x
						// fixed at 291 and y at -130, -43, 43 and 130, an even spread above and
						// below the rectangle's origin.
						hotKeyTipsEntity.Offset = new Point(291, -130);
						list.Add(hotKeyTipsEntity);
						HotKeyTipsEntity hotKeyTipsEntity2 = new HotKeyTipsEntity();
						hotKeyTipsEntity2.Keys = new List<string>
						{
							"ENTER"
						};
						hotKeyTipsEntity2.TipLocation = AnchorTipsLocation.Left;
						hotKeyTipsEntity2.Rect = this.ucKeyBorderPay.RectangleToScreen(this.ucKeyBorderPay.ClientRectangle);
						hotKeyTipsEntity2.Offset = new Point(291, -43);
						list.Add(hotKeyTipsEntity2);
						HotKeyTipsEntity hotKeyTipsEntity3 = new HotKeyTipsEntity();
						hotKeyTipsEntity3.Keys = new List<string>
						{
							"F1"
						};
						hotKeyTipsEntity3.TipLocation = AnchorTipsLocation.Left;
						hotKeyTipsEntity3.Rect = this.ucKeyBorderPay.RectangleToScreen(this.ucKeyBorderPay.ClientRectangle);
						hotKeyTipsEntity3.Offset = new Point(291, 43);
						list.Add(hotKeyTipsEntity3);
						HotKeyTipsEntity hotKeyTipsEntity4 = new HotKeyTipsEntity();
						hotKeyTipsEntity4.Keys = new List<string>
						{
							"F2"
						};
						hotKeyTipsEntity4.TipLocation = AnchorTipsLocation.Left;
						hotKeyTipsEntity4.Rect = this.ucKeyBorderPay.RectangleToScreen(this.ucKeyBorderPay.ClientRectangle);
						hotKeyTipsEntity4.Offset = new Point(291, 130);
						list.Add(hotKeyTipsEntity4);
						HotKeyTipsEntity hotKeyTipsEntity5 = new HotKeyTipsEntity();
						hotKeyTipsEntity5.Keys = new List<string>
						{
							"F3"
						};
						// The button tips carry no Offset and sit to the right of the button
						// rectangle they are anchored to.
						hotKeyTipsEntity5.TipLocation = AnchorTipsLocation.Right;
						hotKeyTipsEntity5.Rect = this.btnPayType1.RectangleToScreen(this.btnPayType1.ClientRectangle);
						list.Add(hotKeyTipsEntity5);
						HotKeyTipsEntity hotKeyTipsEntity6 = new HotKeyTipsEntity();
						hotKeyTipsEntity6.Keys = new List<string>
						{
							"F4"
						};
						hotKeyTipsEntity6.TipLocation = AnchorTipsLocation.Right;
						hotKeyTipsEntity6.Rect = this.btnPayType2.RectangleToScreen(this.btnPayType2.ClientRectangle);
						list.Add(hotKeyTipsEntity6);
						HotKeyTipsEntity hotKeyTipsEntity7 = new HotKeyTipsEntity();
						hotKeyTipsEntity7.Keys = new List<string>
						{
							"F5"
						};
						hotKeyTipsEntity7.TipLocation = AnchorTipsLocation.Right;
						hotKeyTipsEntity7.Rect = this.btnPayType3.RectangleToScreen(this.btnPayType3.ClientRectangle);
						list.Add(hotKeyTipsEntity7);
						HotKeyTipsEntity hotKeyTipsEntity8 = new HotKeyTipsEntity();
						hotKeyTipsEntity8.Keys = new List<string>
						{
							"F6"
						};
						hotKeyTipsEntity8.TipLocation = AnchorTipsLocation.Right;
						hotKeyTipsEntity8.Rect = this.btnAction1.RectangleToScreen(this.btnAction1.ClientRectangle);
						list.Add(hotKeyTipsEntity8);
						HotKeyTipsEntity hotKeyTipsEntity9 = new HotKeyTipsEntity();
						hotKeyTipsEntity9.Keys = new List<string>
						{
							"F8"
						};
						hotKeyTipsEntity9.TipLocation = AnchorTipsLocation.Right;
						hotKeyTipsEntity9.Rect = this.btnAction2.RectangleToScreen(this.btnAction2.ClientRectangle);
						list.Add(hotKeyTipsEntity9);
						// Passes the form title along with the nine tips.
						WELVOLIN.POS.Helpers.Common.ShowHotkeyHelper(list, this.Text);
						// Rectangle is a value type, so this Offset call moves only the local
						// copy; the two labels are placed at (194, 97) and (194, -48) from the
						// keypad's screen rectangle.
						Rectangle rect = this.ucKeyBorderPay.RectangleToScreen(this.ucKeyBorderPay.ClientRectangle);
						rect.Offset(new Point(194, 97));
						FrmAnchorTips.ShowTips(rect, "线路结束", AnchorTipsLocation.Right, null, null, 10, 5000, null);
						Rectangle rect2 = this.ucKeyBorderPay.RectangleToScreen(this.ucKeyBorderPay.ClientRectangle);
						rect2.Offset(new Point(194, -48));
						FrmAnchorTips.ShowTips(rect2, "线路记录", AnchorTipsLocation.Bottom, null, null, 10, 5000, null);
						break;
					}
					}
				}));
			}
		}
	}
}
