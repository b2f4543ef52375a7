/*
 * Shows the payment screen for one order: the constructor stores the order and hooks hot keys and
 * the code box, and on load SetValueToControls fills the amount labels, keypad and payment list
 * from that order. The load handler also selects the first pay type and sends the receivable total
 * to the customer display. The VIP setter keeps an anchored member tip beside btnMember in step
 * with the current member. Pressing Enter in the code box calls Pay only while the scan-pay button
 * is the selected pay type.
 */
using WELVOLIN.Bll;
using WELVOLIN.Common.CustomerDispiay;
using WELVOLIN.Controls.Controls;
using WELVOLIN.Controls.Forms;
using WELVOLIN.Models;
using WELVOLIN.POS.Helpers;
using WELVOLIN.Utils;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace WELVOLIN.POS.Forms
{
	public partial class FrmPay : FrmWithTitle
	{
		private bool isPaying;

		private WELVOLIN_Order pg_order;

		private OrderBll order_bll;

		private FrmAnchorTips frmTips;

		private API_VIPUser MemberUser;

		private System.ComponentModel.IContainer components;

		private TableLayoutPanel tableLayoutPanel1;

		private Panel panel1;

		private Panel panel2;

		private UCControlBase ucControlBase1;

		private Label label1;

		private Label label2;

		private Label label3;

		private Label label4;

		private UCKeyBorderPay ucKeyBorderPay;

		private UCControlBase ucControlBase2;

		private UCSplitLine_V ucSplitLine_V1;

		private UCSplitLine_V ucSplitLine_V2;

		private Label lblDiscountPrice;

		private Label lblRemainPrice;

		private Label lblPayAmount;

		private UCControlBase ucControlBase3;

		private Label lblCurrentPay;

		private Label label5;

		private Label label6;

		private UCSplitLine_V ucSplitLine_V3;

		private UCControlBase ucControlBase4;

		private Label label7;

		private UCControlBase ucControlBase5;

		private Label label8;

		private UCControlBase ucPayTypes;

		private Label label9;

		private UCBtnFillet btnPayType1;

		private UCBtnFillet btnPayType2;

		private UCBtnFillet btnScanPay;

		private DataGridView dgvPayList;

		private Timer timer1;

		private TextBox txtCode;

		private UCBtnFillet ucBtnFillet1;

		private UCBtnFillet btnMember;

		private DataGridViewTextBoxColumn column1;

		private DataGridViewTextBoxColumn column2;

		private DataGridViewTextBoxColumn column3;

		/// <summary>
		/// Always stores the member; the tip is only shown, updated or closed while the form is
		/// visible, so a member set before showing is displayed by FrmPay_Load instead.
		/// </summary>
		public API_VIPUser VIP
		{
			get
			{
				return this.MemberUser;
			}
			set
			{
				this.MemberUser = value;
				if (!this.Visible)
				{
					return;
				}
				if (this.MemberUser == null)
				{
					if (this.frmTips != null)
					{
						this.frmTips.Close();
					}
					return;
				}
				// Names longer than 9 characters become their first 8 plus "...", so a
				// 12-character name shows 8 characters; the phone follows with no separator.
				string tips = string.Concat("会员：", (value.name.Length > 9) ? (value.name.Substring(0, 8) + "...") : value.name, value.phone);
				// An existing tip is reused by changing its text; a new one is created only when
				// none exists or the old one was disposed.
				if (this.frmTips == null || this.frmTips.IsDisposed)
				{
					this.frmTips = FrmAnchorTips.ShowTips(this.btnMember, tips, AnchorTipsLocation.LeftTop, null, null, null, 10, 0);
					this.frmTips.TopMost = false;
				}
				else
				{
					this.frmTips.Text = tips;
				}
			}
		}

		public FrmPay(WELVOLIN_Order order)
		{
			this.order_bll = new OrderBll();
			this.pg_order = order;
			this.InitializeComponent();
			this.dgvPayList.AutoGenerateColumns = false;
			base.HotKeys = Helpers.Common.HotKeys;
			base.HotKeyDown += this.FrmHangUp_HotKeyDown;
			// The base handler is added first, so it runs before textBox1_KeyDown for the same
			// key.
			this.txtCode.KeyDown += base.FrmBase_KeyDown;
			this.txtCode.KeyDown += this.textBox1_KeyDown;
		}

		private void textBox1_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode != Keys.Return)
			{
				return;
			}
			string code = Convert.ToString(this.txtCode.Text);
			this.txtCode.Focus();
			// The selected pay type is tracked through ucPayTypes.Tag, so codes entered under
			// other pay types are ignored.
			if (this.ucPayTypes.Tag != this.btnScanPay)
			{
				return;
			}
			this.Pay(code);
		}

		private void FrmPay_Load(object sender, EventArgs e)
		{
			this.SetValueToControls();
			this.ucPayTypes.ActiveControl = this.btnPayType1;
			this.btnPayType1.RectWidth = 2;
			this.btnPayType1.RectColor = Color.FromArgb(73, 119, 232);
			Helpers.Common.ShowCustomerDisplay(CustomerDispiayType.Total, this.pg_order.ReceivableMoney, false);
			if (this.MemberUser == null)
			{
				return;
			}
			this.frmTips = FrmAnchorTips.ShowTips(this.btnMember, string.Concat("会员：", (this.MemberUser.name.Length > 9) ? (this.MemberUser.name.Substring(0, 8) + "...") : this.MemberUser.name, this.MemberUser.phone), AnchorTipsLocation.LeftTop, null, null, null, 10, 0);
			this.frmTips.TopMost = false;
		}

		private bool FrmHangUp_HotKeyDown(string strHotKey)
		{
			string strHotAction = Helpers.Common.GetHotKeyAction("FrmPay", strHotKey);
			if (string.IsNullOrEmpty(strHotAction))
			{
				return false;
			}
			this.Invoke(new MethodInvoker(delegate
			{
			}));
			return true;
		}

		private void SetValueToControls()
		{
			this.lblPayAmount.Text = this.pg_order.ReceivableMoney.ToString("0.00");
			this.lblDiscountPrice.Text = this.pg_order.OrderMoneyDpay.ToString("0.00");
			// Remaining is receivable minus paid plus change given: receivable 100, paid 120,
			// change 20 gives 0.00. A finished order shows blank.
			this.lblRemainPrice.Text = (this.pg_order.IsFinish == 1) ? "" : (this.pg_order.ReceivableMoney - this.pg_order.ActualMoney + this.pg_order.GiveChange).ToString("0.00");
			this.lblCurrentPay.Text = this.lblRemainPrice.Text;
			decimal payCount;
			// A blank remaining text fails to parse, leaving the keypad amount at 0.
			decimal.TryParse(this.lblRemainPrice.Text, out payCount);
			this.ucKeyBorderPay.PayCount = payCount;
			// Clearing the source first makes the grid rebind to the new list, which shows the
			// highest OrderPayId first.
			this.dgvPayList.DataSource = null;
			this.dgvPayList.DataSource = this.pg_order.LstPays.OrderByDescending(t => t.OrderPayId).ToList();
		}
	}
}
