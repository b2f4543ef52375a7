/*
 * Hosts a control in a borderless drop-down under an anchor control. The form is sized to the
 * child, and the child is then docked to fill it. Each time it becomes visible it re-reads the
 * anchor's screen position, so the same instance can be hidden and shown again in the right place.
 * Losing activation hides it rather than closing it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WELVOLIN.Controls.Forms
{
    /// <summary>Borderless drop-down window that hosts a control under an anchor control; it hides when it loses focus and can be shown again.</summary>
    public class FrmAnchor : Form
    {
        private readonly Control parentControl;
        private readonly Point deviation;

        public FrmAnchor(Control parentControl, Control childControl, Point? deviation = null)
        {
            this.parentControl = parentControl;
            // No offset given means the drop-down sits flush under the anchor.
            this.deviation = deviation ?? Point.Empty;
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            // The child's size is taken before docking, so the form takes the child's designed
            // size.
            ClientSize = childControl.Size;
            childControl.Dock = DockStyle.Fill;
            Controls.Add(childControl);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible && parentControl != null && !parentControl.IsDisposed)
            {
                Point p = parentControl.PointToScreen(new Point(0, parentControl.Height));
                p.Offset(deviation);
                Rectangle s = Screen.FromControl(parentControl).WorkingArea;
                // Only X is kept on screen. With a working area right edge of 1920, Width 300 and
                // X 1800, X becomes 1620. Y is left as computed.
                p.X = Math.Max(s.Left, Math.Min(p.X, s.Right - Width));
                Location = p;
            }
        }

        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);
            // Hiding keeps the instance and its child alive for the next show.
            Hide();
        }
    }
}
