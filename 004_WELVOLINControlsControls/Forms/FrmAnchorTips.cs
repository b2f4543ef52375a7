/*
 * Shows a short message as a coloured, focus-free balloon beside a screen rectangle. The static
 * ShowTips overloads build the form and show it, owned by the anchor's form when that form is
 * visible. Every Text assignment re-measures the message, resizes the form and recomputes its
 * position through GetLocation. An optional timer closes the balloon, and the timer is disposed
 * when the form closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WELVOLIN.Controls.Forms
{
    /// <summary>Tip balloon placed next to a control or a screen rectangle; takes no focus. Setting Text changes the message.</summary>
    public class FrmAnchorTips : Form
    {
        private readonly Label lblMsg = new Label();
        /// <summary>
        /// In screen coordinates; all placement is computed against it.
        /// </summary>
        private readonly Rectangle anchorRect;
        private readonly AnchorTipsLocation location;
        private readonly Size deviation;
        private readonly Timer timer = new Timer();

        private FrmAnchorTips(Rectangle rectControl, string strMsg, AnchorTipsLocation location, Color? background, Color? foreColor, Size? deviation, int fontSize, int autoCloseTime)
        {
            anchorRect = rectControl;
            this.location = location;
            this.deviation = deviation ?? Size.Empty;
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.Manual;
            BackColor = background ?? Color.FromArgb(255, 77, 58);
            ForeColor = foreColor ?? Color.White;
            Font = new Font(SystemFonts.DefaultFont.FontFamily, fontSize);
            lblMsg.Dock = DockStyle.Fill;
            lblMsg.TextAlign = ContentAlignment.MiddleCenter;
            Controls.Add(lblMsg);
            // Must come after the label and Font are set: this assignment runs OnTextChanged,
            // which measures with Font and writes the label.
            Text = strMsg;
            // The interval is in milliseconds; 0 or less starts no timer, so the tip stays until
            // closed.
            if (autoCloseTime > 0)
            {
                timer.Interval = autoCloseTime;
                timer.Tick += (s, e) => Close();
                timer.Start();
            }
            FormClosed += (s, e) => timer.Dispose();
        }

        protected override bool ShowWithoutActivation => true;

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            lblMsg.Text = Text;
            // A null Text is measured as empty. The form is 20 pixels wider and 12 taller than the
            // text.
            Size text = TextRenderer.MeasureText(Text ?? "", Font);
            ClientSize = new Size(text.Width + 20, text.Height + 12);
            Location = GetLocation();
        }

        private Point GetLocation()
        {
            Rectangle r = anchorRect;
            int w = Width, h = Height;
            // Centres the tip on the rectangle. With r at (100,100), size 80×30, and a 120×40 tip,
            // cx = 80 and cy = 95, so Right places it at (180,95).
            int cx = r.Left + (r.Width - w) / 2, cy = r.Top + (r.Height - h) / 2;
            Point p;
            switch (location)
            {
                case AnchorTipsLocation.Left: p = new Point(r.Left - w, cy); break;
                case AnchorTipsLocation.Right: p = new Point(r.Right, cy); break;
                case AnchorTipsLocation.Top: p = new Point(cx, r.Top - h); break;
                case AnchorTipsLocation.Bottom: p = new Point(cx, r.Bottom); break;
                case AnchorTipsLocation.LeftTop: p = new Point(r.Left, r.Top - h); break;
                case AnchorTipsLocation.TopRight: p = new Point(r.Right - w, r.Top - h); break;
                case AnchorTipsLocation.BottomRight: p = new Point(r.Right - w, r.Bottom); break;
                // Any other value puts the tip's left edge at the rectangle's horizontal centre,
                // vertically centred.
                default: p = new Point(r.Left + r.Width / 2, cy); break;
            }
            // The offset is applied after the side is chosen; it is not limited to the screen.
            p.Offset(deviation.Width, deviation.Height);
            return p;
        }

        /// <summary>Shows a tip next to the control; autoCloseTime 0 keeps it until it is closed.</summary>
        public static FrmAnchorTips ShowTips(Control parentControl, string strMsg, AnchorTipsLocation location = AnchorTipsLocation.Right, Color? background = null, Color? foreColor = null, Size? deviation = null, int fontSize = 10, int autoCloseTime = 5000)
        {
            // The client area in screen coordinates, so the tip lines up with the visible inside
            // of the control.
            Rectangle rect = parentControl.RectangleToScreen(parentControl.ClientRectangle);
            return Show(new FrmAnchorTips(rect, strMsg, location, background, foreColor, deviation, fontSize, autoCloseTime), parentControl.FindForm());
        }

        /// <summary>Shows a tip next to a rectangle in screen coordinates.</summary>
        public static FrmAnchorTips ShowTips(Rectangle rectControl, string strMsg, AnchorTipsLocation location = AnchorTipsLocation.Right, Color? background = null, Color? foreColor = null, int fontSize = 10, int autoCloseTime = 5000, Size? deviation = null)
        {
            return Show(new FrmAnchorTips(rectControl, strMsg, location, background, foreColor, deviation, fontSize, autoCloseTime), null);
        }

        private static FrmAnchorTips Show(FrmAnchorTips frm, Form owner)
        {
            // A tip is owned only by a visible form; otherwise it is shown with no owner.
            if (owner != null && owner.Visible)
            {
                frm.Show(owner);
            }
            else
            {
                frm.Show();
            }
            return frm;
        }
    }
}
