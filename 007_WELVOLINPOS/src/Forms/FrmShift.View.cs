/*
 * Builds the shift-report screen in code and prints its ticket. InitializeComponent takes the
 * shift from the logged-in user, then AddLine places 19 caption/value label pairs in two columns
 * and records each pair in m_lines. NewButton then puts the reconcile, hand-over and cancel
 * buttons below them. Print later walks m_lines and copies each caption with its value label's
 * current text onto the ticket, so the ticket matches the screen at that moment.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WELVOLIN.Bll;
using WELVOLIN.Common.Printer;
using WELVOLIN.Common.Sys;
using WELVOLIN.Controls.Controls;
using WELVOLIN.Models;
using WELVOLIN.Utils;

namespace WELVOLIN.POS.Forms
{
    /// <summary>
    /// The shift screen's view (FrmShift has neither a constructor nor an InitializeComponent): the
    /// totals FrmShift.cs's reconciliation fills (its labels are declared under the names the code
    /// uses), the reconcile / hand-over / cancel buttons, and the shift ticket that ShiftAction prints.
    /// </summary>
    public partial class FrmShift
    {
        private ShiftsBll EGGIJENOMJNFBDMKBIDIDHKPGPDIGLDMEMLM;
        /// <summary>
        /// Set to the logged-in user's Shifts, or null when no user is logged in; Print reads the
        /// cashier and times from it.
        /// </summary>
        private WELVOLIN_Shifts ECLNNJKAKIOAPNIBPNBFLCLJLDHIGCPHDGNH;
        private bool LMFOOKEMKGHHMPJNPNAOHKKDCOFMLHABFOBC;
        private Label MGIECBJAEBIPIIJHMFDBCACIHLEJDJEKBGLK;
        private Label LFDKCHCMJHLAGEJHMHNBCGGBKMMAADEJPJPC;
        private Label BABOLKEEIJJOEICLEBLFPCNDANHKGBBAABOK;
        private Label ECDGNABBPHICFDKNNBDLGFLOLPNMPBIMPIJM;
        private Label OHHLGELFMCOEGAIOMDPHNKNNPBDAEHONAEPA;
        private Label DKJLGBIKGLBBFBFOOHJOLPMLNHJAIBIGAMDA;
        private Label NHAACEOJAHLNFGIECAFKNGIPGPOBBHMONCJB;
        private Label BJJIKLHPACCPNJLLKFFKAFOCHABGAOCKHBFI;
        private Label CJLMLNGHADKNBNHHGAPBKMHGDPEJHBCONINB;
        private Label LHGHKNNDANNHLCBGDDDBONANOMJDKNGEAEEK;
        private Label NKJDKLGLEIHGODDOALOHIJGHMLFNHEPFLKLH;
        private Label NHBGFIDGDKKBNOIBCADKIFHAHFIEMECIBMBN;
        private Label CGJFCGINNOGMNPECJHHBIMKEPKDEDMCLMAIG;
        private Label JGHHNCKAINPNDAOMBPOGNDMCKDAFMFAEKCOA;
        private Label GANCONCJJCAPOIHPPAIAEMIPMKHJPGCPGGCM;
        private Label AMGOMGCAGGEOBJLNIPCCMCHNJCCMNEOJNNLC;
        private Label KNAHECEKGBGFAIEGCAGFKLIDHGAFCBCPHEDL;
        private Label BOLDDHDAGHHHJOJKBFHHCGPDHHPFLKAENCFK;
        private Label CNBKODBMFLBDHMPGKDCKNBPCDEEMMPFIOOGA;
        private UCBtnExt btnDuiZhang;
        private UCBtnExt btnShift;
        private UCBtnExt btnExit;
        /// <summary>
        /// The caption and value label of each line, in the order added; this list sizes the form
        /// and gives Print its lines.
        /// </summary>
        private readonly List<KeyValuePair<string, Label>> m_lines = new List<KeyValuePair<string, Label>>();

        public FrmShift()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.EGGIJENOMJNFBDMKBIDIDHKPGPDIGLDMEMLM = new ShiftsBll();
            this.ECLNNJKAKIOAPNIBPNBFLCLJLDHIGCPHDGNH = Helpers.Common.LoginUser == null ? null : Helpers.Common.LoginUser.Shifts;
            this.LMFOOKEMKGHHMPJNPNAOHKKDCOFMLHABFOBC = true;
            this.txtQrCode = new TextBox { Location = new Point(-200, -200), Size = new Size(10, 10) };
            this.Timer1 = new Timer(this.components) { Interval = 500 };
            this.Timer1.Tick += new EventHandler(this.timer1_Tick);
            this.SuspendLayout();

            AddLine("开始时间", CGJFCGINNOGMNPECJHHBIMKEPKDEDMCLMAIG = new Label());
            AddLine("结束时间", JGHHNCKAINPNDAOMBPOGNDMCKDAFMFAEKCOA = new Label());
            AddLine("订单数", MGIECBJAEBIPIIJHMFDBCACIHLEJDJEKBGLK = new Label());
            AddLine("销售金额", LFDKCHCMJHLAGEJHMHNBCGGBKMMAADEJPJPC = new Label());
            AddLine("实收金额", BABOLKEEIJJOEICLEBLFPCNDANHKGBBAABOK = new Label());
            AddLine("应收合计", AMGOMGCAGGEOBJLNIPCCMCHNJCCMNEOJNNLC = new Label());
            AddLine("退货单数", OHHLGELFMCOEGAIOMDPHNKNNPBDAEHONAEPA = new Label());
            AddLine("退货金额", DKJLGBIKGLBBFBFOOHJOLPMLNHJAIBIGAMDA = new Label());
            AddLine("会员单数", NHAACEOJAHLNFGIECAFKNGIPGPOBBHMONCJB = new Label());
            AddLine("会员金额", BJJIKLHPACCPNJLLKFFKAFOCHABGAOCKHBFI = new Label());
            AddLine("现金笔数", CJLMLNGHADKNBNHHGAPBKMHGDPEJHBCONINB = new Label());
            AddLine("现金收款", LHGHKNNDANNHLCBGDDDBONANOMJDKNGEAEEK = new Label());
            AddLine("优惠单数", NKJDKLGLEIHGODDOALOHIJGHMLFNHEPFLKLH = new Label());
            AddLine("优惠金额", NHBGFIDGDKKBNOIBCADKIFHAHFIEMECIBMBN = new Label());
            AddLine("其他支付", GANCONCJJCAPOIHPPAIAEMIPMKHJPGCPGGCM = new Label());
            AddLine("存取净额", KNAHECEKGBGFAIEGCAGFKLIDHGAFCBCPHEDL = new Label());
            AddLine("钱箱现金", ECDGNABBPHICFDKNNBDLGFLOLPNMPBIMPIJM = new Label());
            AddLine("备用金", CNBKODBMFLBDHMPGKDCKNBPCDEEMMPFIOOGA = new Label());
            AddLine("交班备用金", BOLDDHDAGHHHJOJKBFHHCGPDHHPFLKAENCFK = new Label());

            this.btnDuiZhang = NewButton("对账", 0);
            this.btnDuiZhang.BtnClick += new EventHandler(this.btnDuiZhang_BtnClick);
            this.btnShift = NewButton("交班", 1);
            this.btnShift.BtnClick += (s, e) => this.ShiftAction();
            this.btnExit = NewButton("取消", 2);
            this.btnExit.BtnClick += (s, e) => this.Close();

            this.Controls.Add(this.txtQrCode);
            this.ClientSize = new Size(560, 90 + (m_lines.Count + 1) / 2 * 40 + 80);
            this.Title = "交班";
            this.StartPosition = FormStartPosition.CenterParent;
            this.VisibleChanged += new EventHandler(this.FrmShift_VisibleChanged);
            this.ResumeLayout(false);
        }

        private void AddLine(string caption, Label value)
        {
            int i = m_lines.Count;
            // Lines fill two columns left to right: index i goes to column i % 2 and row i / 2, so
            // the third line (i = 2) has its caption at (20, 150) and its value at (132, 150).
            Point at = new Point(20 + (i % 2) * 270, 70 + (i / 2) * 40);
            this.Controls.Add(new Label { Text = caption + "：", Location = at, Size = new Size(110, 32), TextAlign = ContentAlignment.MiddleRight, Font = new Font("微软雅黑", 11F) });
            value.Text = "";
            value.Location = new Point(at.X + 112, at.Y);
            value.Size = new Size(150, 32);
            value.TextAlign = ContentAlignment.MiddleLeft;
            value.Font = new Font("微软雅黑", 11F, FontStyle.Bold);
            this.Controls.Add(value);
            // Recording the pair here is what makes the line appear on the printed ticket.
            m_lines.Add(new KeyValuePair<string, Label>(caption, value));
        }

        private UCBtnExt NewButton(string text, int index)
        {
            UCBtnExt btn = new UCBtnExt { BtnText = text, Size = new Size(150, 46) };
            // 19 is the number of AddLine calls, so (19 + 1) / 2 = 10 rows put the buttons at y =
            // 490, just below the last row; the client height of 90 + 10 * 40 + 80 = 570 leaves
            // room for them.
            btn.Location = new Point(20 + index * 175, 90 + (19 + 1) / 2 * 40);
            this.Controls.Add(btn);
            return btn;
        }

        /// <summary>The shift ticket: the shift's cashier and times and the totals shown on the screen.</summary>
        private void Print()
        {
            IPrinter printer = Helpers.Common.CurrentPrinter;
            // With no printer, or with printing turned off in the system parameters, the ticket is
            // skipped silently.
            if (printer == null || !SystemParas.Instance.Operation_UsePrinter.ToBool())
            {
                return;
            }
            // Paper size 58 gives 32 characters a line; any other size gives 40.
            int lineWidth = SystemParas.Instance.Print_PaperSize.ToInt() == 58 ? 32 : 40;
            var lst = new List<KeyValuePair<string, PrintItem>>();
            lst.Add(PrinterCommon.GetPrintKeyValue("交班单", PrinterType.Instruct, lineWidth, InstructFontType.DoubleHeight, sAlignment: AlignmentType.Middle));
            lst.Add(PrinterCommon.GetPrintKeyValue("收银员：" + ECLNNJKAKIOAPNIBPNBFLCLJLDHIGCPHDGNH.UserName + " " + ECLNNJKAKIOAPNIBPNBFLCLJLDHIGCPHDGNH.UserID, PrinterType.Instruct, lineWidth));
            lst.Add(PrinterCommon.GetPrintKeyValue("登录时间：" + ECLNNJKAKIOAPNIBPNBFLCLJLDHIGCPHDGNH.UserLoginTime, PrinterType.Instruct, lineWidth));
            lst.Add(PrinterCommon.GetPrintKeyValue("交班时间：" + ECLNNJKAKIOAPNIBPNBFLCLJLDHIGCPHDGNH.ShiftsTime, PrinterType.Instruct, lineWidth));
            foreach (var line in m_lines)
            {
                // Each line prints its caption and the value label's text as it reads now, so
                // totals not yet filled print blank.
                lst.Add(PrinterCommon.GetPrintKeyValue(line.Key + "：" + line.Value.Text, PrinterType.Instruct, lineWidth));
            }
            lst.Add(PrinterCommon.GetPrintKeyValue("签名：__________", PrinterType.Instruct, lineWidth));
            printer.DoPrint(lst, 1);
        }
    }
}
