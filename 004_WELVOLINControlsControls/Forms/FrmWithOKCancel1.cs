using System;
using System.Drawing;
using System.Windows.Forms;

namespace WELVOLIN.Controls.Forms
{
    /// <summary>
    /// Titled dialog with a content panel (panel3) and a bottom bar (panel2) holding OK and Cancel.
    /// OK and Enter run DoEnter, which closes with OK; Cancel and Esc close with Cancel.
    /// </summary>
    public class FrmWithOKCancel1 : FrmWithTitle
    {
        protected Panel panel3;
        protected Panel panel2;
        private readonly Button btnOK;
        private readonly Button btnCancel;

        public FrmWithOKCancel1()
        {
            panel3 = new Panel { Name = "panel3", Dock = DockStyle.Fill };
            panel2 = new Panel { Name = "panel2", Dock = DockStyle.Bottom, Height = 64 };
            btnOK = NewButton("btnOK", "确定");
            btnCancel = NewButton("btnCancel", "取消");
            btnOK.Click += (s, e) => DoEnter();
            btnCancel.Click += (s, e) => DoEsc();
            panel2.Controls.Add(btnOK);
            panel2.Controls.Add(btnCancel);
            Controls.Add(panel3);
            Controls.Add(panel2);
            panel3.BringToFront();
        }

        private static Button NewButton(string name, string text)
        {
            Button button = new Button { Name = name, Text = text, Dock = DockStyle.Right, Width = 100 };
            button.FlatStyle = FlatStyle.Flat;
            button.FlatAppearance.BorderSize = 0;
            button.Font = new Font(SystemFonts.DefaultFont.FontFamily, 12F);
            return button;
        }

        /// <summary>Accepts: closes the dialog with OK. Subclasses validate first, then call it.</summary>
        protected override void DoEnter()
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        protected override void DoEsc()
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
