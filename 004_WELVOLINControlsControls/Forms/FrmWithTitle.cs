using System;
using System.Drawing;
using System.Windows.Forms;

namespace WELVOLIN.Controls.Forms
{
    /// <summary>Borderless popup form with a title strip, an optional close button, and optional closing when it loses focus.</summary>
    public class FrmWithTitle : FrmBase
    {
        private readonly TitleBar titleBar;

        public FrmWithTitle()
        {
            FormBorderStyle = FormBorderStyle.None;
            BackColor = Color.White;
            ShowInTaskbar = false;
            titleBar = new TitleBar(() => DoEsc());
            titleBar.Attach(this);
        }

        public string Title
        {
            get { return titleBar.Title; }
            set { titleBar.Title = value; Text = value; }
        }

        public bool IsShowCloseBtn
        {
            get { return titleBar.IsShowCloseBtn; }
            set { titleBar.IsShowCloseBtn = value; }
        }

        /// <summary>Closes the form when another window is activated.</summary>
        public bool IsLoseFocusClose { get; set; }

        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);
            if (IsLoseFocusClose && !IsDisposed)
            {
                Close();
            }
        }
    }
}
