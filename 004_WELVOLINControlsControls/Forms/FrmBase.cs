using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WELVOLIN.Controls.Forms
{
    /// <summary>
    /// Base form of the program's screens: Esc anywhere on the form runs DoEsc; keys that forms
    /// route through FrmBase_KeyDown run DoEnter on Enter, or are looked up in HotKeys and passed
    /// to HotKeyDown.
    /// </summary>
    public class FrmBase : Form
    {
        /// <summary>Handler of a hot key; returns true when it handled the key.</summary>
        public delegate bool HotKeyEventHandler(string strHotKey);

        private int regionRadius;

        /// <summary>Raised with the text of a key found in HotKeys.</summary>
        public event HotKeyEventHandler HotKeyDown;

        /// <summary>Key code to key text of the keys that are dispatched to HotKeyDown.</summary>
        public Dictionary<int, string> HotKeys { get; set; }

        /// <summary>Radius of the rounded window region; 0 keeps the window rectangular.</summary>
        public int RegionRadius
        {
            get { return regionRadius; }
            set { regionRadius = value; SetRegion(); }
        }

        public FrmBase()
        {
            StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>Key handler that forms attach to their inputs and grids.</summary>
        protected void FrmBase_KeyDown(object sender, KeyEventArgs e)
        {
            if (DoKey(e.KeyCode))
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }

        protected void FrmBase_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            DoKey(e.KeyCode);
        }

        private bool DoKey(Keys keyCode)
        {
            if (keyCode == Keys.Return)
            {
                DoEnter();
                return true;
            }
            // Esc is not handled here: ProcessCmdKey runs DoEsc for the whole form.
            if (HotKeys == null || HotKeyDown == null || !HotKeys.TryGetValue((int)keyCode, out string strHotKey))
            {
                return false;
            }
            // Each subscriber gets the key until one reports it handled.
            foreach (HotKeyEventHandler handler in HotKeyDown.GetInvocationList())
            {
                if (handler(strHotKey))
                {
                    return true;
                }
            }
            return false;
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

        /// <summary>Enter: nothing on a plain form; dialogs accept.</summary>
        protected virtual void DoEnter()
        {
        }

        /// <summary>Esc: closes the form.</summary>
        protected virtual void DoEsc()
        {
            Close();
        }

        /// <summary>Closes the form (the exit buttons of the screens).</summary>
        protected void DoClose()
        {
            Close();
        }

        /// <summary>Stops the form's layout and painting until UnlockControlPaint.</summary>
        protected void LockControlPaint()
        {
            ControlHelper.FreezeControl(this, true);
        }

        protected void UnlockControlPaint()
        {
            ControlHelper.FreezeControl(this, false);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            SetRegion();
        }

        private void SetRegion()
        {
            if (regionRadius <= 0 || Width <= 0 || Height <= 0)
            {
                return;
            }
            using (GraphicsPath path = new GraphicsPath())
            {
                int d = regionRadius * 2;
                path.AddArc(0, 0, d, d, 180, 90);
                path.AddArc(Width - d, 0, d, d, 270, 90);
                path.AddArc(Width - d, Height - d, d, d, 0, 90);
                path.AddArc(0, Height - d, d, d, 90, 90);
                path.CloseFigure();
                Region = new Region(path);
            }
        }
    }
}
