using System.Drawing;
using System.Windows.Forms;

namespace WELVOLIN.Controls.Forms
{
    /// <summary>Borderless full-window screen with a title strip (FrmTitle) and a close button.</summary>
    public class FrmTemp1 : FrmBase
    {
        private readonly TitleBar titleBar;

        public FrmTemp1()
        {
            FormBorderStyle = FormBorderStyle.None;
            BackColor = Color.White;
            titleBar = new TitleBar(() => DoEsc()) { IsShowCloseBtn = true };
            titleBar.Attach(this);
        }

        public string FrmTitle
        {
            get { return titleBar.Title; }
            set { titleBar.Title = value; Text = value; }
        }

        /// <summary>Shows a message to the user and waits for it to be confirmed.</summary>
        protected void Message(string msg)
        {
            FrmDialog.ShowDialog(this, msg);
        }
    }
}
