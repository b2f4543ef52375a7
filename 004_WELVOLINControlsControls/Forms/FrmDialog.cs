using System.Drawing;
using System.Windows.Forms;

namespace WELVOLIN.Controls.Forms
{
    /// <summary>Modal message box of the program: a message with OK, and Cancel where the caller asks for it.</summary>
    public class FrmDialog : FrmBase
    {
        private readonly Button btnOK;
        private readonly Button btnCancel;

        private FrmDialog(string strMessage, string strTitle, bool blnShowCancel, bool blnShowClose, bool blnisEnterClose, Size? deviationSize, string strOKText = "确定", string strCancelText = "取消")
        {
            FormBorderStyle = FormBorderStyle.None;
            BackColor = Color.White;
            ShowInTaskbar = false;
            TopMost = true;
            Size size = deviationSize ?? Size.Empty;
            ClientSize = new Size(430 + size.Width, 220 + size.Height);

            Label lblMsg = new Label { Name = "lblMsg", Text = strMessage, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Padding = new Padding(10) };
            lblMsg.Font = new Font(SystemFonts.DefaultFont.FontFamily, 12F);
            Panel pnlButtons = new Panel { Dock = DockStyle.Bottom, Height = 60 };
            btnOK = new Button { Name = "btnOK", Text = strOKText, Dock = DockStyle.Fill, DialogResult = DialogResult.OK };
            btnCancel = new Button { Name = "btnCancel", Text = strCancelText, Dock = DockStyle.Right, Width = ClientSize.Width / 2, DialogResult = DialogResult.Cancel, Visible = blnShowCancel };
            pnlButtons.Controls.Add(btnOK);
            pnlButtons.Controls.Add(btnCancel);
            Controls.Add(lblMsg);
            Controls.Add(pnlButtons);
            new TitleBar(() => DoEsc()) { Title = strTitle, IsShowCloseBtn = blnShowClose }.Attach(this);
            Text = strTitle;
            if (blnisEnterClose)
            {
                AcceptButton = btnOK;
            }
        }

        /// <summary>
        /// Shows the message modally and returns OK or Cancel. blnShowCancel adds the Cancel button;
        /// isShowMaskDialog (dimming the owner) is not drawn; blnShowClose adds a close button to the
        /// title; blnisEnterClose lets Enter accept; deviationSize enlarges the box.
        /// </summary>
        public static DialogResult ShowDialog(IWin32Window owner, string strMessage, string strTitle = "提示", bool blnShowCancel = false, bool isShowMaskDialog = true, bool blnShowClose = false, bool blnisEnterClose = true, Size? deviationSize = null)
        {
            using (FrmDialog frm = new FrmDialog(strMessage, strTitle, blnShowCancel, blnShowClose, blnisEnterClose, deviationSize))
            {
                return frm.ShowModal(owner);
            }
        }

        /// <summary>Asks a yes/no question with the given button texts; returns Yes or No.</summary>
        internal static DialogResult ShowConfirm(IWin32Window owner, string strMessage, string strYesText, string strNoText)
        {
            using (FrmDialog frm = new FrmDialog(strMessage, "提示", true, false, true, null, strYesText, strNoText))
            {
                return frm.ShowModal(owner) == DialogResult.OK ? DialogResult.Yes : DialogResult.No;
            }
        }

        /// <summary>A short self-closing tip over the owner.</summary>
        public static void ShowLightTipMsg(Form owner, string strMsg)
        {
            FrmTips.ShowTipsInfo(owner, strMsg);
        }

        private DialogResult ShowModal(IWin32Window owner)
        {
            Control control = owner as Control;
            Form form = control as Form ?? control?.FindForm();
            return form != null && form.Visible ? ShowDialog(form) : ShowDialog();
        }

        protected override void DoEsc()
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
