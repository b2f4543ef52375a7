/*
 * Builds a 60 px light strip that docks at the top of a borderless form. The strip holds a centred
 * title and a 60 px × label, which starts hidden. The × label calls the close callback passed to
 * the constructor. Title and IsShowCloseBtn read and write the labels directly. Attach puts the
 * strip on a form and keeps it docked ahead of that form's other controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WELVOLIN.Controls.Forms
{
    /// <summary>Title strip of the borderless forms: centered title text and an optional close button.</summary>
    internal class TitleBar : Panel
    {
        private readonly Label lblTitle = new Label();
        private readonly Label lblClose = new Label();

        public TitleBar(Action close)
        {
            Dock = DockStyle.Top;
            Height = 60;
            BackColor = Color.FromArgb(247, 247, 247);
            lblTitle.Dock = DockStyle.Fill;
            lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            lblTitle.Font = new Font(SystemFonts.DefaultFont.FontFamily, 16F);
            lblClose.Name = "lblClose";
            lblClose.Text = "×";
            lblClose.Dock = DockStyle.Right;
            lblClose.Width = 60;
            lblClose.TextAlign = ContentAlignment.MiddleCenter;
            lblClose.Font = lblTitle.Font;
            lblClose.Cursor = Cursors.Hand;
            lblClose.Visible = false;
            // The caller's callback, not Form.Close, decides what a click on × does.
            lblClose.Click += (s, e) => close();
            // lblClose is added after lblTitle, so it docks first and takes the right 60 px, and
            // the Fill title gets the rest.
            Controls.Add(lblTitle);
            Controls.Add(lblClose);
        }

        public string Title
        {
            get { return lblTitle.Text; }
            set { lblTitle.Text = value; }
        }

        public bool IsShowCloseBtn
        {
            get { return lblClose.Visible; }
            set { lblClose.Visible = value; }
        }

        /// <summary>Keeps the strip docked before the form's other controls, so it stays on top.</summary>
        public void Attach(Form form)
        {
            form.Controls.Add(this);
            // The handler stays attached for the form's lifetime; without it, a Fill control added
            // later would dock first and be overlapped by the strip.
            form.ControlAdded += (s, e) => SendToBack();
        }
    }
}
