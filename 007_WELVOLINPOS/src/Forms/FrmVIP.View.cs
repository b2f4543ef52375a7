/*
 * Builds the member screen in code: a search row, seven caption and value label pairs stacked 34
 * pixels apart in panel1, and four member buttons, all placed in the base form's panel3.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WELVOLIN.Controls.Controls;

namespace WELVOLIN.POS.Forms
{
    /// <summary>
    /// The member screen's view (no copy of FrmVIP has an InitializeComponent): the search box, the
    /// member's data (FrmVIP.CardQuery QueryVip fills the lbl* labels) and the member buttons.
    /// </summary>
    public partial class FrmVIP
    {
        private Label lblCardNo;
        private Label lblName;
        private Label lblPhone;
        private Label lblSex;
        private Label lblBirthday;
        private Label lblIntegral;
        private Label lblTotalIntegral;
        // used by FrmVIP.QueryErrors (the member-number dialog); kept hidden
        private TextBox txtVIPNo;
        private Panel grpVIP;
        private UCTextBoxEx txtDiscountAmount;

        /// <summary>
        /// Only 新增会员 starts enabled; 编辑, 充值 and 取消 stay disabled here. The button loop needs
        /// buttons, btnTexts and handlers to share one order and length.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txtInput = new UCTextBoxEx();
            this.btnRead = new UCBtnExt();
            this.btnAdd = new UCBtnExt();
            this.btnEdit = new UCBtnExt();
            this.btnApped = new UCBtnExt();
            this.btnCancelVip = new UCBtnExt();
            this.timer1 = new Timer(this.components);
            this.panel1 = new Panel();
            this.panel2 = new Panel();
            this.panel3 = new Panel();
            this.panel4 = new Panel();
            this.ucSplitLine_V1 = new UCSplitLine_V();
            this.ucSplitLine_V2 = new UCSplitLine_V();
            this.ucSplitLine_V3 = new UCSplitLine_V();
            this.ucSplitLine_V4 = new UCSplitLine_V();
            this.txtVIPNo = new TextBox { Visible = false };
            this.grpVIP = new Panel { Visible = false };
            this.txtDiscountAmount = new UCTextBoxEx { Visible = false };
            this.SuspendLayout();

            this.txtInput.PromptText = "手机号/卡号";
            this.txtInput.Font = new Font("微软雅黑", 14F);
            this.txtInput.Location = new Point(20, 15);
            this.txtInput.Size = new Size(380, 42);
            this.btnRead.BtnText = "查询";
            this.btnRead.Location = new Point(410, 15);
            this.btnRead.Size = new Size(100, 42);
            this.btnRead.BtnClick += new EventHandler(this.btnRead_BtnClick);

            Label[] captions = { label1 = new Label(), label2 = new Label(), label3 = new Label(), label4 = new Label(), label5 = new Label(), label6 = new Label(), label7 = new Label() };
            Label[] values = { lblCardNo = new Label(), lblName = new Label(), lblPhone = new Label(), lblSex = new Label(), lblBirthday = new Label(), lblIntegral = new Label(), lblTotalIntegral = new Label() };
            string[] texts = { "卡号：", "姓名：", "手机：", "性别：", "生日：", "积分：", "累计积分：" };
            this.panel1.Location = new Point(20, 70);
            this.panel1.Size = new Size(490, 250);
            for (int i = 0; i < captions.Length; i++)
            {
                captions[i].Text = texts[i];
                captions[i].Font = new Font("微软雅黑", 12F);
                captions[i].TextAlign = ContentAlignment.MiddleRight;
                captions[i].Location = new Point(0, i * 34);
                captions[i].Size = new Size(120, 30);
                values[i].Font = new Font("微软雅黑", 12F);
                values[i].TextAlign = ContentAlignment.MiddleLeft;
                values[i].Location = new Point(125, i * 34);
                values[i].Size = new Size(360, 30);
                this.panel1.Controls.Add(captions[i]);
                this.panel1.Controls.Add(values[i]);
            }
            this.label8 = new Label();
            this.label9 = new Label();
            this.label10 = new Label();
            this.label11 = new Label();
            this.label12 = new Label();
            this.label13 = new Label();
            this.label14 = new Label();

            UCBtnExt[] buttons = { btnAdd, btnEdit, btnApped, btnCancelVip };
            string[] btnTexts = { "新增会员", "编辑会员", "会员充值", "取消会员" };
            EventHandler[] handlers = { this.btnAdd_BtnClick, this.btnEdit_BtnClick, this.btnApped_BtnClick, this.btnCancelVip_BtnClick };
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].BtnText = btnTexts[i];
                buttons[i].Location = new Point(20 + i * 124, 330);
                buttons[i].Size = new Size(118, 42);
                buttons[i].BtnClick += handlers[i];
            }
            this.btnEdit.Enabled = false;
            this.btnApped.Enabled = false;
            this.btnCancelVip.Enabled = false;

            this.timer1.Interval = 500;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);

            base.panel3.Controls.AddRange(new Control[] { txtInput, btnRead, panel1, btnAdd, btnEdit, btnApped, btnCancelVip, txtVIPNo, grpVIP, txtDiscountAmount });
            this.ClientSize = new Size(530, 560);
            this.Title = "会员";
            this.Load += new EventHandler(this.FrmVIP_Load);
            this.VisibleChanged += new EventHandler(this.FrmVIP_VisibleChanged);
            this.ResumeLayout(false);
        }
    }
}
