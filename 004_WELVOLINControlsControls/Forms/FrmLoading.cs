using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace WELVOLIN.Controls.Forms
{
    /// <summary>
    /// Loading window: once shown it runs BackgroundWorkAction on a worker thread and closes itself
    /// when the work ends, so ShowDialog returns after the work.
    /// </summary>
    public class FrmLoading : Form
    {
        private readonly Label lblMsg = new Label();

        public FrmLoading()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            BackColor = Color.White;
            ClientSize = new Size(300, 80);
            lblMsg.Dock = DockStyle.Fill;
            lblMsg.TextAlign = ContentAlignment.MiddleCenter;
            lblMsg.Font = new Font(SystemFonts.DefaultFont.FontFamily, 12F);
            lblMsg.Text = "正在加载，请稍候...";
            Controls.Add(lblMsg);
        }

        /// <summary>Work to run off the UI thread while the window shows.</summary>
        public Action BackgroundWorkAction { get; set; }

        /// <summary>Text shown in the window.</summary>
        internal string Msg
        {
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    lblMsg.Text = value;
                }
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            Action work = BackgroundWorkAction;
            if (work == null)
            {
                return;
            }
            Thread thread = new Thread(() =>
            {
                try
                {
                    work();
                }
                finally
                {
                    BeginInvoke(new Action(Close));
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }
    }
}
