/*
 * Builds the pay screen in code: five amount rows, four pay-type buttons sharing one click
 * handler, the pay-code box, the pay list and the keypad, all wired to FrmPay's handlers. At the
 * end the long-named fields are pointed at these same controls, so code using either name reaches
 * one object.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WELVOLIN.Bll;
using WELVOLIN.Controls.Controls;
using WELVOLIN.Models;

namespace WELVOLIN.POS.Forms
{
    /// <summary>
    /// The pay screen's view (no copy of FrmPay has an InitializeComponent): the amounts, the pay
    /// types, the scan-code box, the pay list and the pay keypad that FrmPay.cs/.Keypad/.PayOptions use. The names
    /// FrmPay.PayOptions uses are declared here as they stand and joined to the controls of FrmPay.cs.
    /// </summary>
    public partial class FrmPay
    {
        private Label lblChange;
        private bool blnClickDot;
        private TextBox textBox1;

        /// <summary>
        /// Set at the end of InitializeComponent: this one to lblCurrentPay, the next two to
        /// lblRemainPrice and lblChange.
        /// </summary>
        private Label BGOLMBCIGNADEIHIOKILIPAELJEKFCKOGMAO;
        private Label JJCLJEHMENHGEJNAOMHAJGLOMCHGHFBECDHA;
        private Label CCOAKEPAKNGAGEEINDCOJIIFBPKAEAPEMKEB;
        private Control GFPJPNBDFMFDJHHEDNOONDECIKOIINKNIJMM;
        private Timer JBMCEGKKCLKJEJPCJNNMJBLBFBCJJJFEPIDN;
        private UCBtnFillet KENPGMFPHEFIPONMKNFPJGOMPJLHLODBKLPJ;
        private UCControlBase ABAHAIAMLEGMHHLHAMOEEFFKLFEHNKOFHMED;
        private WELVOLIN_Order NPJBICDEFACGCOCEBALKPPNKHAFLPMNPFPHL;
        private UCBtnFillet OGFKOOJIBFICMCLFOEJOBBOCEJKPFIGLOCKK;
        private OrderBll EGGIJENOMJNFBDMKBIDIDHKPGPDIGLDMEMLM;
        private System.ComponentModel.IContainer OPLKKPFMELNKCNBBADBFFJIFNGFEGLFBEHFC;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.panel1 = new Panel();
            this.panel2 = new Panel();
            this.ucControlBase1 = new UCControlBase();
            this.ucControlBase2 = new UCControlBase();
            this.ucControlBase3 = new UCControlBase();
            this.ucControlBase4 = new UCControlBase();
            this.ucControlBase5 = new UCControlBase();
            this.ucSplitLine_V1 = new UCSplitLine_V();
            this.ucSplitLine_V2 = new UCSplitLine_V();
            this.ucSplitLine_V3 = new UCSplitLine_V();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.label8 = new Label();
            this.label9 = new Label();
            this.lblPayAmount = new Label();
            this.lblDiscountPrice = new Label();
            this.lblRemainPrice = new Label();
            this.lblCurrentPay = new Label();
            this.lblChange = new Label();
            this.ucPayTypes = new UCControlBase();
            this.btnPayType1 = new UCBtnFillet();
            this.btnPayType2 = new UCBtnFillet();
            this.btnScanPay = new UCBtnFillet();
            this.btnMember = new UCBtnFillet();
            this.ucBtnFillet1 = new UCBtnFillet();
            this.txtCode = new TextBox();
            this.dgvPayList = new DataGridView();
            this.column1 = new DataGridViewTextBoxColumn();
            this.column2 = new DataGridViewTextBoxColumn();
            this.column3 = new DataGridViewTextBoxColumn();
            this.ucKeyBorderPay = new UCKeyBorderPay();
            this.timer1 = new Timer(this.components);
            this.SuspendLayout();

            // amounts: caption and value per row
            Label[] captions = { label1, label2, label3, label4, label5 };
            Label[] values = { lblPayAmount, lblDiscountPrice, lblRemainPrice, lblCurrentPay, lblChange };
            string[] texts = { "应收金额", "优惠金额", "未收金额", "本次收款", "找零" };
            UCControlBase[] rows = { ucControlBase1, ucControlBase2, ucControlBase3, ucControlBase4, ucControlBase5 };
            for (int i = 0; i < rows.Length; i++)
            {
                captions[i].Text = texts[i];
                captions[i].Font = new Font("微软雅黑", 14F);
                captions[i].Location = new Point(10, 12);
                captions[i].AutoSize = true;
                values[i].Text = "0.00";
                values[i].Font = new Font("微软雅黑", 18F, FontStyle.Bold);
                values[i].TextAlign = ContentAlignment.MiddleRight;
                values[i].Dock = DockStyle.Right;
                values[i].Width = 200;
                rows[i].Controls.Add(values[i]);
                rows[i].Controls.Add(captions[i]);
                rows[i].Location = new Point(20, 60 + i * 58);
                rows[i].Size = new Size(420, 50);
            }
            this.lblCurrentPay.ForeColor = Color.FromArgb(255, 77, 59);
            this.lblCurrentPay.TextChanged += new EventHandler(this.lblPayMoney_TextChanged);

            // pay types
            this.label9.Text = "支付方式";
            this.label9.Font = new Font("微软雅黑", 12F);
            this.label9.Location = new Point(20, 355);
            this.label9.AutoSize = true;
            UCBtnFillet[] payButtons = { btnPayType1, btnPayType2, btnScanPay, btnMember };
            string[] payTexts = { "现金", "其他", "扫码支付", "会员" };
            int[] payTags = { 2, 1, 6, 8 };
            for (int i = 0; i < payButtons.Length; i++)
            {
                payButtons[i].BtnText = payTexts[i];
                payButtons[i].Tag = payTags[i];
                payButtons[i].Font = new Font("微软雅黑", 12F);
                payButtons[i].Size = new Size(100, 45);
                payButtons[i].Location = new Point(5 + i * 105, 5);
                payButtons[i].BackColor = Color.FromArgb(220, 220, 220);
                payButtons[i].BtnClick += new EventHandler(this.btnPayType_BtnClick);
                this.ucPayTypes.Controls.Add(payButtons[i]);
            }
            this.ucPayTypes.Location = new Point(20, 380);
            this.ucPayTypes.Size = new Size(430, 55);
            this.ucPayTypes.Tag = this.btnPayType1;

            this.label6.Text = "付款码";
            this.label6.Font = new Font("微软雅黑", 12F);
            this.label6.Location = new Point(20, 450);
            this.label6.AutoSize = true;
            this.txtCode.Font = new Font("微软雅黑", 14F);
            this.txtCode.Location = new Point(100, 445);
            this.txtCode.Size = new Size(340, 32);

            // pay list
            this.column1.HeaderText = "支付方式";
            this.column1.DataPropertyName = "PayTypeName";
            this.column2.HeaderText = "收款";
            this.column2.DataPropertyName = "ActualMoney";
            this.column3.HeaderText = "找零";
            this.column3.DataPropertyName = "GiveChange";
            this.dgvPayList.Columns.AddRange(new DataGridViewColumn[] { column1, column2, column3 });
            this.dgvPayList.AllowUserToAddRows = false;
            this.dgvPayList.ReadOnly = true;
            this.dgvPayList.RowHeadersVisible = false;
            this.dgvPayList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvPayList.Location = new Point(470, 60);
            this.dgvPayList.Size = new Size(500, 170);
            this.dgvPayList.CellFormatting += new DataGridViewCellFormattingEventHandler(this.dataGridView1_CellFormatting);

            this.ucKeyBorderPay.Location = new Point(470, 240);
            this.ucKeyBorderPay.Size = new Size(500, 280);
            this.ucKeyBorderPay.NumClick += new EventHandler(this.ucKeyBorderPay1_NumClick);
            this.ucKeyBorderPay.BackspaceClick += new EventHandler(this.ucKeyBorderPay1_BackspaceClick);
            this.ucKeyBorderPay.CancelClick += new EventHandler(this.ucKeyBorderPay1_CancelClick);
            this.ucKeyBorderPay.MoneyClick += new EventHandler(this.ucKeyBorderPay1_MoneyClick);
            this.ucKeyBorderPay.OKClick += new EventHandler(this.ucKeyBorderPay1_OKClick);

            this.timer1.Interval = 500;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);

            this.panel1.Dock = DockStyle.Fill;
            this.panel1.BackColor = Color.White;
            this.panel1.Controls.AddRange(new Control[] { ucControlBase1, ucControlBase2, ucControlBase3, ucControlBase4, ucControlBase5, label9, ucPayTypes, label6, txtCode, dgvPayList, ucKeyBorderPay });
            this.Controls.Add(this.panel1);
            this.ClientSize = new Size(1000, 600);
            this.Title = "收款";
            // the member tip (FrmPay.cs) is shown before this form is visible, so it has no owner to close with it
            this.FormClosed += (s, e) => { if (this.frmTips != null && !this.frmTips.IsDisposed) this.frmTips.Close(); };
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.FrmPay_Load);
            this.VisibleChanged += new EventHandler(this.FrmPay_VisibleChanged);

            // FrmPay.PayOptions's names, joined to the controls above
            this.textBox1 = this.txtCode;
            this.BGOLMBCIGNADEIHIOKILIPAELJEKFCKOGMAO = this.lblCurrentPay;
            this.JJCLJEHMENHGEJNAOMHAJGLOMCHGHFBECDHA = this.lblRemainPrice;
            this.CCOAKEPAKNGAGEEINDCOJIIFBPKAEAPEMKEB = this.lblChange;
            this.GFPJPNBDFMFDJHHEDNOONDECIKOIINKNIJMM = this.txtCode;
            this.JBMCEGKKCLKJEJPCJNNMJBLBFBCJJJFEPIDN = this.timer1;
            this.KENPGMFPHEFIPONMKNFPJGOMPJLHLODBKLPJ = this.btnMember;
            this.ABAHAIAMLEGMHHLHAMOEEFFKLFEHNKOFHMED = this.ucPayTypes;
            this.NPJBICDEFACGCOCEBALKPPNKHAFLPMNPFPHL = this.pg_order;
            this.OGFKOOJIBFICMCLFOEJOBBOCEJKPFIGLOCKK = this.btnPayType1;
            this.EGGIJENOMJNFBDMKBIDIDHKPGPDIGLDMEMLM = this.order_bll;
            this.OPLKKPFMELNKCNBBADBFFJIFNGFEGLFBEHFC = this.components;
            this.ResumeLayout(false);
        }
    }
}
