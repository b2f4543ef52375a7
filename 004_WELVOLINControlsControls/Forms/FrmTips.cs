/*
 * Shows short coloured message windows that take no focus and close by themselves, on a click, or
 * through the × label. Every public ShowTips* method only chooses a colour and timeout and then
 * calls the private ShowTips. That method builds the form and centres it across the visible owner
 * or the primary screen's working area. It places the tip below any tips still open, shows it and
 * starts its timer. The static openTips list is the only state the tips share: a tip is added to
 * it when shown and removed when it closes. ShowTipsConfirm is the exception, because it hands off
 * to FrmDialog and waits for an answer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace WELVOLIN.Controls.Forms
{
    /// <summary>
    /// Non-blocking tip window: shows a message over its owner (or the screen), takes no focus and
    /// closes itself after a time or when clicked. Open tips stack downwards.
    /// </summary>
    public class FrmTips : Form
    {
        /// <summary>
        /// Every tip that has been shown and not yet closed; ShowTips reads it to stack new tips
        /// and each tip's FormClosed handler removes itself.
        /// </summary>
        private static readonly List<FrmTips> openTips = new List<FrmTips>();
        /// <summary>
        /// One timer per tip; ShowTips starts it only for a positive timeout, and it is disposed in
        /// the FormClosed handler.
        /// </summary>
        private readonly Timer timer = new Timer();

        private FrmTips(string strMsg, Color backColor, int intAutoCloseTime, bool blnShowCloseBtn)
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.Manual;
            BackColor = backColor;
            ForeColor = Color.White;
            Font = new Font(SystemFonts.DefaultFont.FontFamily, 12F);
            Text = strMsg;
            Size text = TextRenderer.MeasureText(strMsg ?? "", Font);
            // Width is the text width plus 40 px, or plus 70 px with the close button so the 30 px
            // × label does not cover the text, with a minimum of 220×50; e.g. text measuring
            // 300×20 with a close button gives 370 wide and max(50, 44) = 50 high.
            ClientSize = new Size(Math.Max(220, text.Width + (blnShowCloseBtn ? 70 : 40)), Math.Max(50, text.Height + 24));
            Label lblMsg = new Label { Name = "lblMsg", Text = strMsg, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
            // The message label fills the form, so a click anywhere except on the × label closes
            // the tip.
            lblMsg.Click += (s, e) => Close();
            Controls.Add(lblMsg);
            if (blnShowCloseBtn)
            {
                Label lblClose = new Label { Text = "×", Dock = DockStyle.Right, Width = 30, TextAlign = ContentAlignment.MiddleCenter, Cursor = Cursors.Hand };
                lblClose.Click += (s, e) => Close();
                Controls.Add(lblClose);
            }
            // A zero or negative time adds no Tick handler, and ShowTips never starts the timer,
            // so the tip stays until it is clicked.
            if (intAutoCloseTime > 0)
            {
                timer.Interval = intAutoCloseTime;
                timer.Tick += (s, e) => Close();
            }
        }

        /// <summary>
        /// Returning true lets the tip appear without taking focus, so typing continues in the
        /// owner.
        /// </summary>
        protected override bool ShowWithoutActivation => true;

        public static FrmTips ShowTipsInfo(Form owner, string strMsg)
        {
            return ShowTips(owner, strMsg, 3000, false, Color.FromArgb(44, 126, 248));
        }

        public static FrmTips ShowTipsInfo(Form owner, string strMsg, int intAutoCloseTime)
        {
            return ShowTips(owner, strMsg, intAutoCloseTime, false, Color.FromArgb(44, 126, 248));
        }

        public static FrmTips ShowTipsSuccess(Form owner, string strMsg)
        {
            return ShowTips(owner, strMsg, 3000, false, Color.FromArgb(103, 194, 58));
        }

        public static FrmTips ShowTipsWarning(Form owner, string strMsg)
        {
            return ShowTips(owner, strMsg, 3000, false, Color.FromArgb(230, 162, 60));
        }

        public static FrmTips ShowTipsError(Form owner, string strMsg)
        {
            return ShowTips(owner, strMsg, 3000, false, Color.FromArgb(245, 108, 108));
        }

        public static FrmTips ShowTipsMsg(Form owner, string strMsg)
        {
            return ShowTipsInfo(owner, strMsg);
        }

        public static FrmTips ShowWarning(Form owner, string strMsg)
        {
            return ShowTipsWarning(owner, strMsg);
        }

        public static FrmTips ShowTips(Form owner, string strMsg, int intAutoCloseTime, bool blnShowCloseBtn)
        {
            return ShowTips(owner, strMsg, intAutoCloseTime, blnShowCloseBtn, Color.FromArgb(80, 80, 80));
        }

        /// <summary>Asks a question with the given button texts; unlike the tips it waits, and returns Yes or No.</summary>
        public static DialogResult ShowTipsConfirm(Form owner, string strMsg, string strYesText, string strNoText)
        {
            return FrmDialog.ShowConfirm(owner, strMsg, strYesText, strNoText);
        }

        private static FrmTips ShowTips(Form owner, string strMsg, int intAutoCloseTime, bool blnShowCloseBtn, Color backColor)
        {
            FrmTips frm = new FrmTips(strMsg, backColor, intAutoCloseTime, blnShowCloseBtn);
            // A null, disposed or hidden owner falls back to the primary screen, and the tip is
            // then shown without an owner.
            bool hasOwner = owner != null && !owner.IsDisposed && owner.Visible;
            Rectangle area = hasOwner ? owner.Bounds : Screen.PrimaryScreen.WorkingArea;
            // Starts one fifth of the way down the area and moves below each open tip plus 5 px;
            // e.g. area top 0 and height 1000 gives 200, and an open tip ending at 260 pushes it
            // to 265.
            int top = area.Top + area.Height / 5;
            foreach (FrmTips tips in openTips)
            {
                top = Math.Max(top, tips.Bottom + 5);
            }
            frm.Location = new Point(area.Left + (area.Width - frm.Width) / 2, top);
            openTips.Add(frm);
            // Removing closed tips keeps new tips from stacking under gaps; the timer is disposed
            // here because nothing else disposes it.
            frm.FormClosed += (s, e) => { openTips.Remove(frm); frm.timer.Dispose(); };
            if (hasOwner)
            {
                frm.Show(owner);
            }
            else
            {
                frm.Show();
            }
            // The timer starts only after Show, so the timeout counts from when the tip appears.
            if (intAutoCloseTime > 0)
            {
                frm.timer.Start();
            }
            return frm;
        }
    }
}
