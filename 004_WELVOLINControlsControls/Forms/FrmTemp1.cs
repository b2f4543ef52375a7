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
            FormClosing += FrmTemp_FormClosing;
        }

        public string FrmTitle
        {
            get { return titleBar.Title; }
            set { titleBar.Title = value; Text = value; }
        }

        /// <summary>Runs when the screen is closing; subclasses may cancel it.</summary>
        protected virtual void FrmTemp_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>Shows a message to the user and waits for it to be confirmed.</summary>
        protected void Message(string msg)
        {
            FrmDialog.ShowDialog(this, msg);
        }
    }
}
