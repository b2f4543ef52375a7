using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Updater
{
    /// <summary>Base form of the updater: Esc calls DoEsc, optional full screen and rounded window region.</summary>
    public class FrmBase : Form
    {
        private bool isShowRegion;

        /// <summary>Shows the form maximized.</summary>
        public bool IsFullSize
        {
            get => WindowState == FormWindowState.Maximized;
            set => WindowState = value ? FormWindowState.Maximized : FormWindowState.Normal;
        }

        /// <summary>Clips the window to a rounded rectangle.</summary>
        public bool IsShowRegion
        {
            get => isShowRegion;
            set { isShowRegion = value; SetRegion(); }
        }

        /// <summary>Double-buffers the form and repaints it on resize.</summary>
        public bool Redraw
        {
            get => ResizeRedraw;
            set { ResizeRedraw = value; DoubleBuffered = value; }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                DoEsc();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected virtual void DoEsc()
        {
            Close();
        }

        protected override void OnSizeChanged(System.EventArgs e)
        {
            base.OnSizeChanged(e);
            SetRegion();
        }

        private void SetRegion()
        {
            if (!isShowRegion || Width <= 0 || Height <= 0)
            {
                Region = null;
                return;
            }
            Region = new Region(UCControlBase.RoundRect(new Rectangle(0, 0, Width, Height), 10));
        }
    }
}
