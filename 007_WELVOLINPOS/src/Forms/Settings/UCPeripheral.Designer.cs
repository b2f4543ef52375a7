using System;
using WELVOLIN.Utils;
using WELVOLIN.Controls.Forms;
using System.IO.Ports;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
namespace WELVOLIN.POS.Forms.Settings
{
    partial class UCPeripheral
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCPeripheral));
            this.ucLine10 = new WELVOLIN.Controls.Controls.UCLine();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.txtFileDisplayPath = new WELVOLIN.Controls.Controls.UCTextBoxEx();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.ucPanel9 = new WELVOLIN.Controls.Controls.UCPanel();
            this.chkPrint_AfterPrintOpenCashBox = new WELVOLIN.Controls.Controls.UCCheckBox();
            this.panel10 = new System.Windows.Forms.Panel();
            this.txtBalanceCodeMoney = new WELVOLIN.Controls.Controls.UCTextBoxEx();
            this.lblBalanceCodeCount = new WELVOLIN.Controls.Controls.UCLabel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.rdbBalanceCodeType3 = new WELVOLIN.Controls.Controls.UCRadioButton();
            this.panel4_2 = new System.Windows.Forms.Panel();
            this.txtBalanceCodePrefix = new WELVOLIN.Controls.Controls.UCTextBoxEx();
            this.ucPanel8 = new WELVOLIN.Controls.Controls.UCPanel();
            this.panel3_2 = new System.Windows.Forms.Panel();
            this.txtPrint_CashBoxCMD = new WELVOLIN.Controls.Controls.UCTextBoxEx();
            this.ucLabel2 = new WELVOLIN.Controls.Controls.UCLabel();
            this.ucLabel4 = new WELVOLIN.Controls.Controls.UCLabel();
            this.panel1_2 = new System.Windows.Forms.Panel();
            this.cboPrint_CashBoxPort = new WELVOLIN.Controls.Controls.UCComboBox();
            this.ucLabel5 = new WELVOLIN.Controls.Controls.UCLabel();
            this.panel4_3 = new System.Windows.Forms.Panel();
            this.cboPrint_CashBoxBaudRate = new WELVOLIN.Controls.Controls.UCComboBox();
            this.lblForeColor3 = new WELVOLIN.Controls.Controls.UCLabel();
            this.panel2_2 = new System.Windows.Forms.Panel();
            this.txtPrint_CashBoxProcessFile = new WELVOLIN.Controls.Controls.UCTextBoxEx();
            this.ucLabel3 = new WELVOLIN.Controls.Controls.UCLabel();
            this.btnSelectPrint_CashBoxProcessFile = new WELVOLIN.Controls.Controls.UCButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ucPanel1 = new WELVOLIN.Controls.Controls.UCPanel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.ucLabel12 = new WELVOLIN.Controls.Controls.UCLabel();
            this.lblHotKeyCount = new WELVOLIN.Controls.Controls.UCLabel();
            this.lblHotKeyParity = new WELVOLIN.Controls.Controls.UCLabel();
            this.ucLine1 = new WELVOLIN.Controls.Controls.UCLine();
            this.ucLabel10 = new WELVOLIN.Controls.Controls.UCLabel();
            this.ucLabel9 = new WELVOLIN.Controls.Controls.UCLabel();
            this.ucLabel8 = new WELVOLIN.Controls.Controls.UCLabel();
            this.ucLabel7 = new WELVOLIN.Controls.Controls.UCLabel();
            this.ucLabel6 = new WELVOLIN.Controls.Controls.UCLabel();
            this.hgdBalanceCode = new WELVOLIN.Controls.Controls.UCDataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ucLabel13 = new WELVOLIN.Controls.Controls.UCLabel();
            this.ucLabel11 = new WELVOLIN.Controls.Controls.UCLabel();
            this.txtPrint_HotKeyLabel4 = new WELVOLIN.Controls.Controls.UCTextBoxEx();
            this.txtPrint_HotKeyLabel3 = new WELVOLIN.Controls.Controls.UCTextBoxEx();
            this.lblHotKeyText3 = new WELVOLIN.Controls.Controls.UCLabel();
            this.txtPrint_HotKeyLabel2 = new WELVOLIN.Controls.Controls.UCTextBoxEx();
            this.txtPrint_HotKeyLabel1 = new WELVOLIN.Controls.Controls.UCTextBoxEx();
            this.lblForeColor4 = new WELVOLIN.Controls.Controls.UCLabel();
            this.lblForeColor2 = new WELVOLIN.Controls.Controls.UCLabel();
            this.lblForeColor1 = new WELVOLIN.Controls.Controls.UCLabel();
            this.txtHotKeyCount = new WELVOLIN.Controls.Controls.UCTextBoxEx();
            this.txtHotKeySize = new WELVOLIN.Controls.Controls.UCTextBoxEx();
            this.txtHotKeyParity = new WELVOLIN.Controls.Controls.UCTextBoxEx();
            this.lblHotKeyStopBit = new WELVOLIN.Controls.Controls.UCLabel();
            this.cboHotKeyCom = new WELVOLIN.Controls.Controls.UCComboBox();
            this.lblHotKeySize = new WELVOLIN.Controls.Controls.UCLabel();
            this.lblHotKeyCom = new WELVOLIN.Controls.Controls.UCLabel();
            this.txtHotKeyScanCode = new WELVOLIN.Controls.Controls.UCTextBoxEx();
            this.lblHotKeyScanCode = new WELVOLIN.Controls.Controls.UCLabel();
            this.cboHotKeyBaudRate = new WELVOLIN.Controls.Controls.UCComboBox();
            this.lblHotKeyBaudRate = new WELVOLIN.Controls.Controls.UCLabel();
            this.cboHotKeyStopBit = new WELVOLIN.Controls.Controls.UCComboBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.btnSave = new WELVOLIN.Controls.Controls.UCButton();
            this.btnTestCloseCashBox = new WELVOLIN.Controls.Controls.UCButton();
            this.btnOpenCashBox = new WELVOLIN.Controls.Controls.UCButton();
            this.panel6 = new System.Windows.Forms.Panel();
            this.BalanceCodes = new System.Windows.Forms.Label();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.panel4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.ucPanel9.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel4_2.SuspendLayout();
            this.ucPanel8.SuspendLayout();
            this.panel3_2.SuspendLayout();
            this.panel1_2.SuspendLayout();
            this.panel4_3.SuspendLayout();
            this.panel2_2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.ucPanel1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hgdBalanceCode)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.SuspendLayout();
            // 
            // ucLine10
            // 
            this.ucLine10.BackColor = System.Drawing.Color.Transparent;
            this.ucLine10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(89)))), ((int)(((byte)(164)))));
            this.ucLine10.Location = new System.Drawing.Point(0, 0);
            this.ucLine10.Name = "ucLine10";
            this.ucLine10.Size = new System.Drawing.Size(70, 14);
            this.ucLine10.TabIndex = 0;
            this.ucLine10.Type = WELVOLIN.Controls.Controls.UCLine.LineType.HORIZONTAL;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.groupBox5);
            this.groupBox4.Controls.Add(this.groupBox2);
            this.groupBox4.Controls.Add(this.panel5);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox4.Location = new System.Drawing.Point(0, 0);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new System.Windows.Forms.Padding(16);
            this.groupBox4.Size = new System.Drawing.Size(674, 453);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.TabStop = false;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.panel4);
            this.groupBox5.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox5.Location = new System.Drawing.Point(16, 368);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Padding = new System.Windows.Forms.Padding(12);
            this.groupBox5.Size = new System.Drawing.Size(642, 66);
            this.groupBox5.TabIndex = 4;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "扫描程序";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.txtFileDisplayPath);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(12, 26);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(630, 44);
            this.panel4.TabIndex = 6;
            // 
            // txtFileDisplayPath
            // 
            this.txtFileDisplayPath.DataMember = null;
            this.txtFileDisplayPath.DataSource = null;
            this.txtFileDisplayPath.Description = null;
            this.txtFileDisplayPath.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtFileDisplayPath.FullRead = false;
            this.txtFileDisplayPath.InputType = WELVOLIN.Controls.Controls.FormsTextBoxTypes.Normal;
            this.txtFileDisplayPath.IsCustomerBuilder = true;
            this.txtFileDisplayPath.Lines = new string[] {
        "txtFileDisplayPath"};
            this.txtFileDisplayPath.Location = new System.Drawing.Point(0, 0);
            this.txtFileDisplayPath.MatchRegex = null;
            this.txtFileDisplayPath.MaxLines = 1;
            this.txtFileDisplayPath.Multiline = false;
            this.txtFileDisplayPath.Name = "txtFileDisplayPath";
            this.txtFileDisplayPath.NoMatchTip = null;
            this.txtFileDisplayPath.ReadOnly = false;
            this.txtFileDisplayPath.Size = new System.Drawing.Size(630, 23);
            this.txtFileDisplayPath.TabIndex = 4;
            this.txtFileDisplayPath.Text = "txtFileDisplayPath";
            this.txtFileDisplayPath.WordSpacing = 5;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.ucPanel9);
            this.groupBox2.Controls.Add(this.ucPanel8);
            this.groupBox2.Controls.Add(this.groupBox1);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Location = new System.Drawing.Point(16, 16);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(12);
            this.groupBox2.Size = new System.Drawing.Size(642, 280);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            // 
            // ucPanel9
            // 
            this.ucPanel9.Controls.Add(this.chkPrint_AfterPrintOpenCashBox);
            this.ucPanel9.Controls.Add(this.panel10);
            this.ucPanel9.Controls.Add(this.panel9);
            this.ucPanel9.Controls.Add(this.panel4_2);
            this.ucPanel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucPanel9.Location = new System.Drawing.Point(12, 140);
            this.ucPanel9.Name = "ucPanel9";
            this.ucPanel9.Size = new System.Drawing.Size(618, 104);
            this.ucPanel9.TabIndex = 1;
            this.ucPanel9.Text = "ucPanel9";
            // 
            // chkPrint_AfterPrintOpenCashBox
            // 
            this.chkPrint_AfterPrintOpenCashBox.Checked = false;
            this.chkPrint_AfterPrintOpenCashBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkPrint_AfterPrintOpenCashBox.Location = new System.Drawing.Point(0, 81);
            this.chkPrint_AfterPrintOpenCashBox.Name = "chkPrint_AfterPrintOpenCashBox";
            this.chkPrint_AfterPrintOpenCashBox.Size = new System.Drawing.Size(618, 23);
            this.chkPrint_AfterPrintOpenCashBox.TabIndex = 2;
            this.chkPrint_AfterPrintOpenCashBox.Text = "销售后自动打开钱箱";
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.txtBalanceCodeMoney);
            this.panel10.Controls.Add(this.lblBalanceCodeCount);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel10.Location = new System.Drawing.Point(0, 54);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(618, 27);
            this.panel10.TabIndex = 3;
            // 
            // txtBalanceCodeMoney
            // 
            this.txtBalanceCodeMoney.DataMember = null;
            this.txtBalanceCodeMoney.DataSource = null;
            this.txtBalanceCodeMoney.Description = null;
            this.txtBalanceCodeMoney.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBalanceCodeMoney.FullRead = false;
            this.txtBalanceCodeMoney.InputType = WELVOLIN.Controls.Controls.FormsTextBoxTypes.Number;
            this.txtBalanceCodeMoney.IsCustomerBuilder = true;
            this.txtBalanceCodeMoney.Lines = new string[0];
            this.txtBalanceCodeMoney.Location = new System.Drawing.Point(273, 0);
            this.txtBalanceCodeMoney.MatchRegex = null;
            this.txtBalanceCodeMoney.MaxLines = 32767;
            this.txtBalanceCodeMoney.Multiline = false;
            this.txtBalanceCodeMoney.Name = "txtBalanceCodeMoney";
            this.txtBalanceCodeMoney.NoMatchTip = null;
            this.txtBalanceCodeMoney.ReadOnly = false;
            this.txtBalanceCodeMoney.Size = new System.Drawing.Size(345, 23);
            this.txtBalanceCodeMoney.TabIndex = 2;
            this.txtBalanceCodeMoney.WordSpacing = 5;
            // 
            // lblBalanceCodeCount
            // 
            this.lblBalanceCodeCount.AutoSize = false;
            this.lblBalanceCodeCount.BackColor = System.Drawing.Color.Transparent;
            this.lblBalanceCodeCount.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblBalanceCodeCount.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lblBalanceCodeCount.Location = new System.Drawing.Point(0, 0);
            this.lblBalanceCodeCount.Name = "lblBalanceCodeCount";
            this.lblBalanceCodeCount.Size = new System.Drawing.Size(273, 27);
            this.lblBalanceCodeCount.TabIndex = 2;
            this.lblBalanceCodeCount.Text = "最大码数：";
            this.lblBalanceCodeCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.rdbBalanceCodeType3);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel9.Location = new System.Drawing.Point(0, 27);
            this.panel9.Name = "panel9";
            this.panel9.Padding = new System.Windows.Forms.Padding(301, 0, 0, 0);
            this.panel9.Size = new System.Drawing.Size(618, 27);
            this.panel9.TabIndex = 2;
            // 
            // rdbBalanceCodeType3
            // 
            this.rdbBalanceCodeType3.Checked = false;
            this.rdbBalanceCodeType3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rdbBalanceCodeType3.Location = new System.Drawing.Point(301, 0);
            this.rdbBalanceCodeType3.Name = "rdbBalanceCodeType3";
            this.rdbBalanceCodeType3.Size = new System.Drawing.Size(317, 27);
            this.rdbBalanceCodeType3.TabIndex = 6;
            this.rdbBalanceCodeType3.Text = "20时开头后16位内容";
            // 
            // panel4_2
            // 
            this.panel4_2.Controls.Add(this.txtBalanceCodePrefix);
            this.panel4_2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4_2.Location = new System.Drawing.Point(0, 0);
            this.panel4_2.Name = "panel4_2";
            this.panel4_2.Size = new System.Drawing.Size(618, 27);
            this.panel4_2.TabIndex = 1;
            // 
            // txtBalanceCodePrefix
            // 
            this.txtBalanceCodePrefix.DataMember = null;
            this.txtBalanceCodePrefix.DataSource = null;
            this.txtBalanceCodePrefix.Description = null;
            this.txtBalanceCodePrefix.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBalanceCodePrefix.FullRead = false;
            this.txtBalanceCodePrefix.InputType = WELVOLIN.Controls.Controls.FormsTextBoxTypes.Normal;
            this.txtBalanceCodePrefix.IsCustomerBuilder = true;
            this.txtBalanceCodePrefix.Lines = new string[0];
            this.txtBalanceCodePrefix.Location = new System.Drawing.Point(0, 0);
            this.txtBalanceCodePrefix.MatchRegex = null;
            this.txtBalanceCodePrefix.MaxLength = 2;
            this.txtBalanceCodePrefix.MaxLines = 32767;
            this.txtBalanceCodePrefix.Multiline = false;
            this.txtBalanceCodePrefix.Name = "txtBalanceCodePrefix";
            this.txtBalanceCodePrefix.NoMatchTip = null;
            this.txtBalanceCodePrefix.PasswordChar = '\0';
            this.txtBalanceCodePrefix.ReadOnly = false;
            this.txtBalanceCodePrefix.Size = new System.Drawing.Size(618, 23);
            this.txtBalanceCodePrefix.TabIndex = 2;
            this.txtBalanceCodePrefix.WordSpacing = 5;
            // 
            // ucPanel8
            // 
            this.ucPanel8.Controls.Add(this.panel3_2);
            this.ucPanel8.Controls.Add(this.panel1_2);
            this.ucPanel8.Controls.Add(this.panel4_3);
            this.ucPanel8.Controls.Add(this.panel2_2);
            this.ucPanel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucPanel8.Location = new System.Drawing.Point(12, 140);
            this.ucPanel8.Name = "ucPanel8";
            this.ucPanel8.Size = new System.Drawing.Size(618, 104);
            this.ucPanel8.TabIndex = 1;
            this.ucPanel8.Text = "ucPanel8";
            // 
            // panel3_2
            // 
            this.panel3_2.Controls.Add(this.txtPrint_CashBoxCMD);
            this.panel3_2.Controls.Add(this.ucLabel2);
            this.panel3_2.Controls.Add(this.ucLabel4);
            this.panel3_2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3_2.Location = new System.Drawing.Point(0, 81);
            this.panel3_2.Name = "panel3_2";
            this.panel3_2.Size = new System.Drawing.Size(618, 27);
            this.panel3_2.TabIndex = 5;
            // 
            // txtPrint_CashBoxCMD
            // 
            this.txtPrint_CashBoxCMD.DataMember = null;
            this.txtPrint_CashBoxCMD.DataSource = null;
            this.txtPrint_CashBoxCMD.Description = null;
            this.txtPrint_CashBoxCMD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPrint_CashBoxCMD.FullRead = false;
            this.txtPrint_CashBoxCMD.InputType = WELVOLIN.Controls.Controls.FormsTextBoxTypes.Normal;
            this.txtPrint_CashBoxCMD.IsCustomerBuilder = true;
            this.txtPrint_CashBoxCMD.Lines = new string[0];
            this.txtPrint_CashBoxCMD.Location = new System.Drawing.Point(273, 0);
            this.txtPrint_CashBoxCMD.MatchRegex = null;
            this.txtPrint_CashBoxCMD.MaxLines = 32767;
            this.txtPrint_CashBoxCMD.Multiline = false;
            this.txtPrint_CashBoxCMD.Name = "txtPrint_CashBoxCMD";
            this.txtPrint_CashBoxCMD.NoMatchTip = null;
            this.txtPrint_CashBoxCMD.ReadOnly = false;
            this.txtPrint_CashBoxCMD.Size = new System.Drawing.Size(316, 23);
            this.txtPrint_CashBoxCMD.TabIndex = 9;
            this.txtPrint_CashBoxCMD.WordSpacing = 5;
            // 
            // ucLabel2
            // 
            this.ucLabel2.AutoSize = false;
            this.ucLabel2.BackColor = System.Drawing.Color.Transparent;
            this.ucLabel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucLabel2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.ucLabel2.Location = new System.Drawing.Point(0, 0);
            this.ucLabel2.Name = "ucLabel2";
            this.ucLabel2.Size = new System.Drawing.Size(273, 27);
            this.ucLabel2.TabIndex = 9;
            this.ucLabel2.Text = "打开钱箱指令：";
            this.ucLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ucLabel4
            // 
            this.ucLabel4.AutoSize = false;
            this.ucLabel4.BackColor = System.Drawing.Color.Transparent;
            this.ucLabel4.Dock = System.Windows.Forms.DockStyle.Right;
            this.ucLabel4.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.ucLabel4.Location = new System.Drawing.Point(589, 0);
            this.ucLabel4.Name = "ucLabel4";
            this.ucLabel4.Size = new System.Drawing.Size(29, 27);
            this.ucLabel4.TabIndex = 11;
            this.ucLabel4.Text = " ";
            this.ucLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1_2
            // 
            this.panel1_2.Controls.Add(this.cboPrint_CashBoxPort);
            this.panel1_2.Controls.Add(this.ucLabel5);
            this.panel1_2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1_2.Location = new System.Drawing.Point(0, 54);
            this.panel1_2.Name = "panel1_2";
            this.panel1_2.Size = new System.Drawing.Size(618, 27);
            this.panel1_2.TabIndex = 4;
            // 
            // cboPrint_CashBoxPort
            // 
            this.cboPrint_CashBoxPort.DataSource = null;
            this.cboPrint_CashBoxPort.DisplayMember = null;
            this.cboPrint_CashBoxPort.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cboPrint_CashBoxPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cboPrint_CashBoxPort.FormattingEnabled = true;
            this.cboPrint_CashBoxPort.IsCustomerBuilder = true;
            this.cboPrint_CashBoxPort.Location = new System.Drawing.Point(273, 0);
            this.cboPrint_CashBoxPort.Name = "cboPrint_CashBoxPort";
            this.cboPrint_CashBoxPort.SelectedValue = null;
            this.cboPrint_CashBoxPort.Size = new System.Drawing.Size(316, 24);
            this.cboPrint_CashBoxPort.TabIndex = 7;
            this.cboPrint_CashBoxPort.TextValue = "";
            this.cboPrint_CashBoxPort.ValueMeber = null;
            // 
            // ucLabel5
            // 
            this.ucLabel5.AutoSize = true;
            this.ucLabel5.BackColor = System.Drawing.Color.Transparent;
            this.ucLabel5.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucLabel5.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.ucLabel5.Location = new System.Drawing.Point(0, 0);
            this.ucLabel5.Name = "ucLabel5";
            this.ucLabel5.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.ucLabel5.Size = new System.Drawing.Size(249, 28);
            this.ucLabel5.TabIndex = 7;
            this.ucLabel5.Text = "端口号：";
            this.ucLabel5.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // panel4_3
            // 
            this.panel4_3.Controls.Add(this.cboPrint_CashBoxBaudRate);
            this.panel4_3.Controls.Add(this.lblForeColor3);
            this.panel4_3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4_3.Location = new System.Drawing.Point(0, 27);
            this.panel4_3.Name = "panel4_3";
            this.panel4_3.Size = new System.Drawing.Size(618, 27);
            this.panel4_3.TabIndex = 3;
            // 
            // cboPrint_CashBoxBaudRate
            // 
            this.cboPrint_CashBoxBaudRate.DataSource = null;
            this.cboPrint_CashBoxBaudRate.DisplayMember = null;
            this.cboPrint_CashBoxBaudRate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cboPrint_CashBoxBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPrint_CashBoxBaudRate.FormattingEnabled = true;
            this.cboPrint_CashBoxBaudRate.IsCustomerBuilder = true;
            this.cboPrint_CashBoxBaudRate.Location = new System.Drawing.Point(273, 0);
            this.cboPrint_CashBoxBaudRate.Name = "cboPrint_CashBoxBaudRate";
            this.cboPrint_CashBoxBaudRate.SelectedValue = null;
            this.cboPrint_CashBoxBaudRate.Size = new System.Drawing.Size(316, 24);
            this.cboPrint_CashBoxBaudRate.TabIndex = 5;
            this.cboPrint_CashBoxBaudRate.TextValue = "";
            this.cboPrint_CashBoxBaudRate.ValueMeber = null;
            // 
            // lblForeColor3
            // 
            this.lblForeColor3.AutoSize = true;
            this.lblForeColor3.BackColor = System.Drawing.Color.Transparent;
            this.lblForeColor3.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblForeColor3.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lblForeColor3.Location = new System.Drawing.Point(0, 0);
            this.lblForeColor3.Name = "lblForeColor3";
            this.lblForeColor3.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.lblForeColor3.Size = new System.Drawing.Size(273, 28);
            this.lblForeColor3.TabIndex = 5;
            this.lblForeColor3.Text = "波特率：";
            this.lblForeColor3.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // panel2_2
            // 
            this.panel2_2.Controls.Add(this.txtPrint_CashBoxProcessFile);
            this.panel2_2.Controls.Add(this.ucLabel3);
            this.panel2_2.Controls.Add(this.btnSelectPrint_CashBoxProcessFile);
            this.panel2_2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2_2.Location = new System.Drawing.Point(0, 0);
            this.panel2_2.Name = "panel2_2";
            this.panel2_2.Size = new System.Drawing.Size(618, 27);
            this.panel2_2.TabIndex = 2;
            // 
            // txtPrint_CashBoxProcessFile
            // 
            this.txtPrint_CashBoxProcessFile.DataMember = null;
            this.txtPrint_CashBoxProcessFile.DataSource = null;
            this.txtPrint_CashBoxProcessFile.Description = null;
            this.txtPrint_CashBoxProcessFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPrint_CashBoxProcessFile.FullRead = false;
            this.txtPrint_CashBoxProcessFile.InputType = WELVOLIN.Controls.Controls.FormsTextBoxTypes.Normal;
            this.txtPrint_CashBoxProcessFile.IsCustomerBuilder = true;
            this.txtPrint_CashBoxProcessFile.Lines = new string[0];
            this.txtPrint_CashBoxProcessFile.Location = new System.Drawing.Point(273, 0);
            this.txtPrint_CashBoxProcessFile.MatchRegex = null;
            this.txtPrint_CashBoxProcessFile.MaxLines = 32767;
            this.txtPrint_CashBoxProcessFile.Multiline = false;
            this.txtPrint_CashBoxProcessFile.Name = "txtPrint_CashBoxProcessFile";
            this.txtPrint_CashBoxProcessFile.NoMatchTip = null;
            this.txtPrint_CashBoxProcessFile.ReadOnly = false;
            this.txtPrint_CashBoxProcessFile.Size = new System.Drawing.Size(259, 23);
            this.txtPrint_CashBoxProcessFile.TabIndex = 4;
            this.txtPrint_CashBoxProcessFile.WordSpacing = 5;
            // 
            // ucLabel3
            // 
            this.ucLabel3.AutoSize = false;
            this.ucLabel3.BackColor = System.Drawing.Color.Transparent;
            this.ucLabel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucLabel3.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.ucLabel3.Location = new System.Drawing.Point(0, 0);
            this.ucLabel3.Name = "ucLabel3";
            this.ucLabel3.Size = new System.Drawing.Size(273, 27);
            this.ucLabel3.TabIndex = 4;
            this.ucLabel3.Text = "钱箱指令处理程序：";
            this.ucLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSelectPrint_CashBoxProcessFile
            // 
            this.btnSelectPrint_CashBoxProcessFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSelectPrint_CashBoxProcessFile.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSelectPrint_CashBoxProcessFile.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btnSelectPrint_CashBoxProcessFile.Location = new System.Drawing.Point(532, 0);
            this.btnSelectPrint_CashBoxProcessFile.Margin = new System.Windows.Forms.Padding(8);
            this.btnSelectPrint_CashBoxProcessFile.MaximumSize = new System.Drawing.Size(66, 26);
            this.btnSelectPrint_CashBoxProcessFile.MinimumSize = new System.Drawing.Size(66, 26);
            this.btnSelectPrint_CashBoxProcessFile.Name = "btnSelectPrint_CashBoxProcessFile";
            this.btnSelectPrint_CashBoxProcessFile.Size = new System.Drawing.Size(66, 26);
            this.btnSelectPrint_CashBoxProcessFile.TabIndex = 5;
            this.btnSelectPrint_CashBoxProcessFile.Text = "...";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ucPanel1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(12, 26);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(8);
            this.groupBox1.Size = new System.Drawing.Size(618, 114);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "钱箱";
            // 
            // ucPanel1
            // 
            this.ucPanel1.Controls.Add(this.panel3);
            this.ucPanel1.Controls.Add(this.panel1);
            this.ucPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucPanel1.Location = new System.Drawing.Point(8, 21);
            this.ucPanel1.Name = "ucPanel1";
            this.ucPanel1.Size = new System.Drawing.Size(602, 85);
            this.ucPanel1.TabIndex = 0;
            this.ucPanel1.Text = "ucPanel1";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.ucLabel12);
            this.panel3.Controls.Add(this.lblHotKeyCount);
            this.panel3.Controls.Add(this.lblHotKeyParity);
            this.panel3.Controls.Add(this.ucLine1);
            this.panel3.Controls.Add(this.ucLabel10);
            this.panel3.Controls.Add(this.ucLabel9);
            this.panel3.Controls.Add(this.ucLabel8);
            this.panel3.Controls.Add(this.ucLabel7);
            this.panel3.Controls.Add(this.ucLabel6);
            this.panel3.Controls.Add(this.hgdBalanceCode);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 24);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(602, 61);
            this.panel3.TabIndex = 1;
            // 
            // ucLabel12
            // 
            this.ucLabel12.BackColor = System.Drawing.Color.Transparent;
            this.ucLabel12.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucLabel12.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.ucLabel12.Location = new System.Drawing.Point(0, 52);
            this.ucLabel12.Name = "ucLabel12";
            this.ucLabel12.Size = new System.Drawing.Size(602, 9);
            this.ucLabel12.TabIndex = 0;
            this.ucLabel12.Text = "   ";
            // 
            // lblHotKeyCount
            // 
            this.lblHotKeyCount.AutoSize = false;
            this.lblHotKeyCount.BackColor = System.Drawing.Color.Transparent;
            this.lblHotKeyCount.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblHotKeyCount.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lblHotKeyCount.Location = new System.Drawing.Point(0, 36);
            this.lblHotKeyCount.Name = "lblHotKeyCount";
            this.lblHotKeyCount.Size = new System.Drawing.Size(273, 26);
            this.lblHotKeyCount.TabIndex = 12;
            this.lblHotKeyCount.Text = "每条标签厂商码数：";
            this.lblHotKeyCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblHotKeyParity
            // 
            this.lblHotKeyParity.AutoSize = false;
            this.lblHotKeyParity.BackColor = System.Drawing.Color.Transparent;
            this.lblHotKeyParity.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblHotKeyParity.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lblHotKeyParity.Location = new System.Drawing.Point(0, 246);
            this.lblHotKeyParity.Name = "lblHotKeyParity";
            this.lblHotKeyParity.Size = new System.Drawing.Size(273, 0);
            this.lblHotKeyParity.TabIndex = 0;
            this.lblHotKeyParity.Text = "                                                          ";
            this.lblHotKeyParity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ucLine1
            // 
            this.ucLine1.BackColor = System.Drawing.Color.Transparent;
            this.ucLine1.ForeColor = System.Drawing.Color.Transparent;
            this.ucLine1.Location = new System.Drawing.Point(13, -39);
            this.ucLine1.Name = "ucLine1";
            this.ucLine1.Size = new System.Drawing.Size(387, 14);
            this.ucLine1.TabIndex = 7;
            this.ucLine1.Text = "ucLine1";
            this.ucLine1.Type = WELVOLIN.Controls.Controls.UCLine.LineType.HORIZONTAL;
            // 
            // ucLabel10
            // 
            this.ucLabel10.BackColor = System.Drawing.Color.Transparent;
            this.ucLabel10.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucLabel10.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.ucLabel10.Location = new System.Drawing.Point(0, 574);
            this.ucLabel10.Name = "ucLabel10";
            this.ucLabel10.Size = new System.Drawing.Size(602, 0);
            this.ucLabel10.TabIndex = 0;
            this.ucLabel10.Text = "   ";
            // 
            // ucLabel9
            // 
            this.ucLabel9.BackColor = System.Drawing.Color.Transparent;
            this.ucLabel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucLabel9.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.ucLabel9.Location = new System.Drawing.Point(0, -64);
            this.ucLabel9.Name = "ucLabel9";
            this.ucLabel9.Size = new System.Drawing.Size(602, 0);
            this.ucLabel9.TabIndex = 0;
            this.ucLabel9.Text = "   ";
            // 
            // ucLabel8
            // 
            this.ucLabel8.BackColor = System.Drawing.Color.Transparent;
            this.ucLabel8.Dock = System.Windows.Forms.DockStyle.Right;
            this.ucLabel8.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.ucLabel8.Location = new System.Drawing.Point(537, 0);
            this.ucLabel8.Name = "ucLabel8";
            this.ucLabel8.Size = new System.Drawing.Size(65, 36);
            this.ucLabel8.TabIndex = 10;
            this.ucLabel8.Text = "数据结构";
            this.ucLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ucLabel7
            // 
            this.ucLabel7.BackColor = System.Drawing.Color.Transparent;
            this.ucLabel7.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucLabel7.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.ucLabel7.Location = new System.Drawing.Point(13, 0);
            this.ucLabel7.Name = "ucLabel7";
            this.ucLabel7.Size = new System.Drawing.Size(260, 36);
            this.ucLabel7.TabIndex = 6;
            this.ucLabel7.Text = "码头 (16进制)";
            this.ucLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ucLabel6
            // 
            this.ucLabel6.BackColor = System.Drawing.Color.Transparent;
            this.ucLabel6.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucLabel6.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.ucLabel6.Location = new System.Drawing.Point(0, 0);
            this.ucLabel6.Name = "ucLabel6";
            this.ucLabel6.Size = new System.Drawing.Size(13, 36);
            this.ucLabel6.TabIndex = 5;
            this.ucLabel6.Text = "     ";
            // 
            // hgdBalanceCode
            // 
            this.hgdBalanceCode.AllowUserToAddRows = false;
            resources.ApplyResources(this.hgdBalanceCode, "hgdBalanceCode");
            this.hgdBalanceCode.AutoGenerateColumns = false;
            this.hgdBalanceCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.hgdBalanceCode.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.hgdBalanceCode.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.hgdBalanceCode.ColumnHeadersHeight = 34;
            this.hgdBalanceCode.Dock = System.Windows.Forms.DockStyle.Left;
            this.hgdBalanceCode.Location = new System.Drawing.Point(0, 0);
            this.hgdBalanceCode.Name = "hgdBalanceCode";
            this.hgdBalanceCode.Size = new System.Drawing.Size(651, 34);
            this.hgdBalanceCode.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ucLabel13);
            this.panel1.Controls.Add(this.ucLabel11);
            this.panel1.Controls.Add(this.txtPrint_HotKeyLabel4);
            this.panel1.Controls.Add(this.txtPrint_HotKeyLabel3);
            this.panel1.Controls.Add(this.lblHotKeyText3);
            this.panel1.Controls.Add(this.txtPrint_HotKeyLabel2);
            this.panel1.Controls.Add(this.txtPrint_HotKeyLabel1);
            this.panel1.Controls.Add(this.lblForeColor4);
            this.panel1.Controls.Add(this.lblForeColor2);
            this.panel1.Controls.Add(this.lblForeColor1);
            this.panel1.Controls.Add(this.txtHotKeyCount);
            this.panel1.Controls.Add(this.txtHotKeySize);
            this.panel1.Controls.Add(this.txtHotKeyParity);
            this.panel1.Controls.Add(this.lblHotKeyStopBit);
            this.panel1.Controls.Add(this.cboHotKeyCom);
            this.panel1.Controls.Add(this.lblHotKeySize);
            this.panel1.Controls.Add(this.lblHotKeyCom);
            this.panel1.Controls.Add(this.txtHotKeyScanCode);
            this.panel1.Controls.Add(this.lblHotKeyScanCode);
            this.panel1.Controls.Add(this.cboHotKeyBaudRate);
            this.panel1.Controls.Add(this.lblHotKeyBaudRate);
            this.panel1.Controls.Add(this.cboHotKeyStopBit);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(602, 24);
            this.panel1.TabIndex = 0;
            // 
            // ucLabel13
            // 
            this.ucLabel13.BackColor = System.Drawing.Color.Transparent;
            this.ucLabel13.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucLabel13.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.ucLabel13.Location = new System.Drawing.Point(13, 0);
            this.ucLabel13.Name = "ucLabel13";
            this.ucLabel13.Size = new System.Drawing.Size(10, 28);
            this.ucLabel13.TabIndex = 0;
            // 
            // ucLabel11
            // 
            this.ucLabel11.BackColor = System.Drawing.Color.Transparent;
            this.ucLabel11.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucLabel11.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.ucLabel11.Location = new System.Drawing.Point(0, 0);
            this.ucLabel11.Name = "ucLabel11";
            this.ucLabel11.Size = new System.Drawing.Size(13, 28);
            this.ucLabel11.TabIndex = 0;
            this.ucLabel11.Text = "     ";
            // 
            // txtPrint_HotKeyLabel4
            // 
            this.txtPrint_HotKeyLabel4.DataMember = null;
            this.txtPrint_HotKeyLabel4.DataSource = null;
            this.txtPrint_HotKeyLabel4.Description = null;
            this.txtPrint_HotKeyLabel4.FullRead = false;
            this.txtPrint_HotKeyLabel4.InputType = WELVOLIN.Controls.Controls.FormsTextBoxTypes.Normal;
            this.txtPrint_HotKeyLabel4.IsCustomerBuilder = true;
            this.txtPrint_HotKeyLabel4.Lines = new string[0];
            this.txtPrint_HotKeyLabel4.Location = new System.Drawing.Point(377, 54);
            this.txtPrint_HotKeyLabel4.MatchRegex = null;
            this.txtPrint_HotKeyLabel4.MaxLines = 32767;
            this.txtPrint_HotKeyLabel4.Multiline = false;
            this.txtPrint_HotKeyLabel4.Name = "txtPrint_HotKeyLabel4";
            this.txtPrint_HotKeyLabel4.NoMatchTip = null;
            this.txtPrint_HotKeyLabel4.ReadOnly = false;
            this.txtPrint_HotKeyLabel4.Size = new System.Drawing.Size(122, 23);
            this.txtPrint_HotKeyLabel4.TabIndex = 0;
            this.txtPrint_HotKeyLabel4.TabStop = false;
            this.txtPrint_HotKeyLabel4.WordSpacing = 5;
            // 
            // txtPrint_HotKeyLabel3
            // 
            this.txtPrint_HotKeyLabel3.DataMember = null;
            this.txtPrint_HotKeyLabel3.DataSource = null;
            this.txtPrint_HotKeyLabel3.Description = null;
            this.txtPrint_HotKeyLabel3.FullRead = false;
            this.txtPrint_HotKeyLabel3.InputType = WELVOLIN.Controls.Controls.FormsTextBoxTypes.Normal;
            this.txtPrint_HotKeyLabel3.IsCustomerBuilder = true;
            this.txtPrint_HotKeyLabel3.Lines = new string[0];
            this.txtPrint_HotKeyLabel3.Location = new System.Drawing.Point(377, 27);
            this.txtPrint_HotKeyLabel3.MatchRegex = null;
            this.txtPrint_HotKeyLabel3.MaxLines = 32767;
            this.txtPrint_HotKeyLabel3.Multiline = false;
            this.txtPrint_HotKeyLabel3.Name = "txtPrint_HotKeyLabel3";
            this.txtPrint_HotKeyLabel3.NoMatchTip = null;
            this.txtPrint_HotKeyLabel3.ReadOnly = false;
            this.txtPrint_HotKeyLabel3.Size = new System.Drawing.Size(122, 23);
            this.txtPrint_HotKeyLabel3.TabIndex = 5;
            this.txtPrint_HotKeyLabel3.WordSpacing = 5;
            // 
            // lblHotKeyText3
            // 
            this.lblHotKeyText3.AutoSize = true;
            this.lblHotKeyText3.BackColor = System.Drawing.Color.Transparent;
            this.lblHotKeyText3.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblHotKeyText3.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lblHotKeyText3.Location = new System.Drawing.Point(0, 0);
            this.lblHotKeyText3.Name = "lblHotKeyText3";
            this.lblHotKeyText3.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.lblHotKeyText3.Size = new System.Drawing.Size(273, 28);
            this.lblHotKeyText3.TabIndex = 0;
            this.lblHotKeyText3.Text = "扫描快捷键标签格式：";
            this.lblHotKeyText3.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // txtPrint_HotKeyLabel2
            // 
            this.txtPrint_HotKeyLabel2.DataMember = null;
            this.txtPrint_HotKeyLabel2.DataSource = null;
            this.txtPrint_HotKeyLabel2.Description = null;
            this.txtPrint_HotKeyLabel2.FullRead = false;
            this.txtPrint_HotKeyLabel2.InputType = WELVOLIN.Controls.Controls.FormsTextBoxTypes.Normal;
            this.txtPrint_HotKeyLabel2.IsCustomerBuilder = true;
            this.txtPrint_HotKeyLabel2.Lines = new string[0];
            this.txtPrint_HotKeyLabel2.Location = new System.Drawing.Point(136, 54);
            this.txtPrint_HotKeyLabel2.MatchRegex = null;
            this.txtPrint_HotKeyLabel2.MaxLines = 32767;
            this.txtPrint_HotKeyLabel2.Multiline = false;
            this.txtPrint_HotKeyLabel2.Name = "txtPrint_HotKeyLabel2";
            this.txtPrint_HotKeyLabel2.NoMatchTip = null;
            this.txtPrint_HotKeyLabel2.ReadOnly = false;
            this.txtPrint_HotKeyLabel2.Size = new System.Drawing.Size(122, 23);
            this.txtPrint_HotKeyLabel2.TabIndex = 2;
            this.txtPrint_HotKeyLabel2.WordSpacing = 5;
            // 
            // txtPrint_HotKeyLabel1
            // 
            this.txtPrint_HotKeyLabel1.DataMember = null;
            this.txtPrint_HotKeyLabel1.DataSource = null;
            this.txtPrint_HotKeyLabel1.Description = null;
            this.txtPrint_HotKeyLabel1.FullRead = false;
            this.txtPrint_HotKeyLabel1.InputType = WELVOLIN.Controls.Controls.FormsTextBoxTypes.Normal;
            this.txtPrint_HotKeyLabel1.IsCustomerBuilder = true;
            this.txtPrint_HotKeyLabel1.Lines = new string[0];
            this.txtPrint_HotKeyLabel1.Location = new System.Drawing.Point(136, 27);
            this.txtPrint_HotKeyLabel1.MatchRegex = null;
            this.txtPrint_HotKeyLabel1.MaxLines = 32767;
            this.txtPrint_HotKeyLabel1.Multiline = false;
            this.txtPrint_HotKeyLabel1.Name = "txtPrint_HotKeyLabel1";
            this.txtPrint_HotKeyLabel1.NoMatchTip = null;
            this.txtPrint_HotKeyLabel1.ReadOnly = false;
            this.txtPrint_HotKeyLabel1.Size = new System.Drawing.Size(122, 23);
            this.txtPrint_HotKeyLabel1.TabIndex = 1;
            this.txtPrint_HotKeyLabel1.WordSpacing = 5;
            // 
            // lblForeColor4
            // 
            this.lblForeColor4.AutoSize = true;
            this.lblForeColor4.BackColor = System.Drawing.Color.Transparent;
            this.lblForeColor4.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblForeColor4.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lblForeColor4.Location = new System.Drawing.Point(0, 54);
            this.lblForeColor4.Name = "lblForeColor4";
            this.lblForeColor4.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.lblForeColor4.Size = new System.Drawing.Size(263, 28);
            this.lblForeColor4.TabIndex = 0;
            this.lblForeColor4.Text = "3、标签其他1格式：";
            this.lblForeColor4.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // lblForeColor2
            // 
            this.lblForeColor2.AutoSize = true;
            this.lblForeColor2.BackColor = System.Drawing.Color.Transparent;
            this.lblForeColor2.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblForeColor2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lblForeColor2.Location = new System.Drawing.Point(0, 27);
            this.lblForeColor2.Name = "lblForeColor2";
            this.lblForeColor2.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.lblForeColor2.Size = new System.Drawing.Size(273, 28);
            this.lblForeColor2.TabIndex = 0;
            this.lblForeColor2.Text = "2、企业码格式：";
            this.lblForeColor2.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // lblForeColor1
            // 
            this.lblForeColor1.AutoSize = true;
            this.lblForeColor1.BackColor = System.Drawing.Color.Transparent;
            this.lblForeColor1.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblForeColor1.Font = new System.Drawing.Font("微软黑体", 7F);
            this.lblForeColor1.Location = new System.Drawing.Point(0, 0);
            this.lblForeColor1.Name = "lblForeColor1";
            this.lblForeColor1.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.lblForeColor1.Size = new System.Drawing.Size(273, 28);
            this.lblForeColor1.TabIndex = 0;
            this.lblForeColor1.Text = "1、标签传送标记字符（20时）的16进制";
            this.lblForeColor1.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // txtHotKeyCount
            // 
            this.txtHotKeyCount.DataMember = null;
            this.txtHotKeyCount.DataSource = null;
            this.txtHotKeyCount.Description = null;
            this.txtHotKeyCount.FullRead = false;
            this.txtHotKeyCount.InputType = WELVOLIN.Controls.Controls.FormsTextBoxTypes.Number;
            this.txtHotKeyCount.IsCustomerBuilder = true;
            this.txtHotKeyCount.Lines = new string[0];
            this.txtHotKeyCount.Location = new System.Drawing.Point(450, 27);
            this.txtHotKeyCount.MatchRegex = null;
            this.txtHotKeyCount.MaxLength = 1;
            this.txtHotKeyCount.MaxLines = 32767;
            this.txtHotKeyCount.Multiline = false;
            this.txtHotKeyCount.Name = "txtHotKeyCount";
            this.txtHotKeyCount.NoMatchTip = null;
            this.txtHotKeyCount.ReadOnly = false;
            this.txtHotKeyCount.Size = new System.Drawing.Size(149, 23);
            this.txtHotKeyCount.TabIndex = 11;
            this.txtHotKeyCount.WordSpacing = 5;
            // 
            // txtHotKeySize
            // 
            this.txtHotKeySize.DataMember = null;
            this.txtHotKeySize.DataSource = null;
            this.txtHotKeySize.Description = null;
            this.txtHotKeySize.Dock = System.Windows.Forms.DockStyle.None;
            this.txtHotKeySize.FullRead = false;
            this.txtHotKeySize.InputType = WELVOLIN.Controls.Controls.FormsTextBoxTypes.Number;
            this.txtHotKeySize.IsCustomerBuilder = true;
            this.txtHotKeySize.Lines = new string[0];
            this.txtHotKeySize.Location = new System.Drawing.Point(136, 425);
            this.txtHotKeySize.MatchRegex = null;
            this.txtHotKeySize.MaxLength = 1;
            this.txtHotKeySize.MaxLines = 32767;
            this.txtHotKeySize.Multiline = false;
            this.txtHotKeySize.Name = "txtHotKeySize";
            this.txtHotKeySize.NoMatchTip = null;
            this.txtHotKeySize.ReadOnly = false;
            this.txtHotKeySize.Size = new System.Drawing.Size(463, 23);
            this.txtHotKeySize.TabIndex = 8;
            this.txtHotKeySize.WordSpacing = 5;
            // 
            // txtHotKeyParity
            // 
            this.txtHotKeyParity.DataMember = null;
            this.txtHotKeyParity.DataSource = null;
            this.txtHotKeyParity.Description = null;
            this.txtHotKeyParity.Dock = System.Windows.Forms.DockStyle.None;
            this.txtHotKeyParity.FullRead = false;
            this.txtHotKeyParity.InputType = WELVOLIN.Controls.Controls.FormsTextBoxTypes.Number;
            this.txtHotKeyParity.IsCustomerBuilder = true;
            this.txtHotKeyParity.Lines = new string[0];
            this.txtHotKeyParity.Location = new System.Drawing.Point(136, 512);
            this.txtHotKeyParity.MatchRegex = null;
            this.txtHotKeyParity.MaxLength = 2;
            this.txtHotKeyParity.MaxLines = 32767;
            this.txtHotKeyParity.Multiline = false;
            this.txtHotKeyParity.Name = "txtHotKeyParity";
            this.txtHotKeyParity.NoMatchTip = null;
            this.txtHotKeyParity.ReadOnly = false;
            this.txtHotKeyParity.Size = new System.Drawing.Size(463, 23);
            this.txtHotKeyParity.TabIndex = 6;
            this.txtHotKeyParity.WordSpacing = 5;
            // 
            // lblHotKeyStopBit
            // 
            this.lblHotKeyStopBit.AutoSize = false;
            this.lblHotKeyStopBit.BackColor = System.Drawing.Color.Transparent;
            this.lblHotKeyStopBit.Dock = System.Windows.Forms.DockStyle.None;
            this.lblHotKeyStopBit.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lblHotKeyStopBit.Location = new System.Drawing.Point(0, 10);
            this.lblHotKeyStopBit.Name = "lblHotKeyStopBit";
            this.lblHotKeyStopBit.Size = new System.Drawing.Size(273, 0);
            this.lblHotKeyStopBit.TabIndex = 0;
            this.lblHotKeyStopBit.Text = "                                                          ";
            this.lblHotKeyStopBit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboHotKeyCom
            // 
            this.cboHotKeyCom.DataSource = null;
            this.cboHotKeyCom.DisplayMember = null;
            this.cboHotKeyCom.Dock = System.Windows.Forms.DockStyle.None;
            this.cboHotKeyCom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboHotKeyCom.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.cboHotKeyCom.FormattingEnabled = true;
            this.cboHotKeyCom.Location = new System.Drawing.Point(136, 91);
            this.cboHotKeyCom.Name = "cboHotKeyCom";
            this.cboHotKeyCom.SelectedValue = null;
            this.cboHotKeyCom.Size = new System.Drawing.Size(101, 24);
            this.cboHotKeyCom.TabIndex = 3;
            this.cboHotKeyCom.TextValue = "";
            this.cboHotKeyCom.ValueMeber = null;
            // 
            // lblHotKeySize
            // 
            this.lblHotKeySize.AutoSize = true;
            this.lblHotKeySize.BackColor = System.Drawing.Color.Transparent;
            this.lblHotKeySize.Dock = System.Windows.Forms.DockStyle.None;
            this.lblHotKeySize.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lblHotKeySize.Location = new System.Drawing.Point(0, 392);
            this.lblHotKeySize.Name = "lblHotKeySize";
            this.lblHotKeySize.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.lblHotKeySize.Size = new System.Drawing.Size(105, 28);
            this.lblHotKeySize.TabIndex = 12;
            this.lblHotKeySize.Text = "数据长度：";
            this.lblHotKeySize.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // lblHotKeyCom
            // 
            this.lblHotKeyCom.AutoSize = true;
            this.lblHotKeyCom.BackColor = System.Drawing.Color.Transparent;
            this.lblHotKeyCom.Dock = System.Windows.Forms.DockStyle.None;
            this.lblHotKeyCom.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lblHotKeyCom.Location = new System.Drawing.Point(0, 96);
            this.lblHotKeyCom.Name = "lblHotKeyCom";
            this.lblHotKeyCom.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.lblHotKeyCom.Size = new System.Drawing.Size(105, 28);
            this.lblHotKeyCom.TabIndex = 0;
            this.lblHotKeyCom.Text = "端口号：";
            this.lblHotKeyCom.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // txtHotKeyScanCode
            // 
            this.txtHotKeyScanCode.DataMember = null;
            this.txtHotKeyScanCode.DataSource = null;
            this.txtHotKeyScanCode.Description = null;
            this.txtHotKeyScanCode.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtHotKeyScanCode.FullRead = false;
            this.txtHotKeyScanCode.InputType = WELVOLIN.Controls.Controls.FormsTextBoxTypes.Normal;
            this.txtHotKeyScanCode.IsCustomerBuilder = true;
            this.txtHotKeyScanCode.Lines = new string[0];
            this.txtHotKeyScanCode.Location = new System.Drawing.Point(136, 333);
            this.txtHotKeyScanCode.MatchRegex = null;
            this.txtHotKeyScanCode.MaxLines = 32767;
            this.txtHotKeyScanCode.Multiline = false;
            this.txtHotKeyScanCode.Name = "txtHotKeyScanCode";
            this.txtHotKeyScanCode.NoMatchTip = null;
            this.txtHotKeyScanCode.ReadOnly = false;
            this.txtHotKeyScanCode.Size = new System.Drawing.Size(463, 23);
            this.txtHotKeyScanCode.TabIndex = 2;
            this.txtHotKeyScanCode.WordSpacing = 5;
            // 
            // lblHotKeyScanCode
            // 
            this.lblHotKeyScanCode.AutoSize = false;
            this.lblHotKeyScanCode.BackColor = System.Drawing.Color.Transparent;
            this.lblHotKeyScanCode.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblHotKeyScanCode.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lblHotKeyScanCode.Location = new System.Drawing.Point(0, 0);
            this.lblHotKeyScanCode.Name = "lblHotKeyScanCode";
            this.lblHotKeyScanCode.Size = new System.Drawing.Size(136, 0);
            this.lblHotKeyScanCode.TabIndex = 12;
            this.lblHotKeyScanCode.Text = "                                                          ";
            this.lblHotKeyScanCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboHotKeyBaudRate
            // 
            this.cboHotKeyBaudRate.DataSource = null;
            this.cboHotKeyBaudRate.DisplayMember = null;
            this.cboHotKeyBaudRate.Dock = System.Windows.Forms.DockStyle.None;
            this.cboHotKeyBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboHotKeyBaudRate.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.cboHotKeyBaudRate.FormattingEnabled = true;
            this.cboHotKeyBaudRate.Location = new System.Drawing.Point(136, 470);
            this.cboHotKeyBaudRate.Name = "cboHotKeyBaudRate";
            this.cboHotKeyBaudRate.SelectedValue = null;
            this.cboHotKeyBaudRate.Size = new System.Drawing.Size(463, 24);
            this.cboHotKeyBaudRate.TabIndex = 4;
            this.cboHotKeyBaudRate.TextValue = "";
            this.cboHotKeyBaudRate.ValueMeber = null;
            // 
            // lblHotKeyBaudRate
            // 
            this.lblHotKeyBaudRate.AutoSize = true;
            this.lblHotKeyBaudRate.BackColor = System.Drawing.Color.Transparent;
            this.lblHotKeyBaudRate.Dock = System.Windows.Forms.DockStyle.None;
            this.lblHotKeyBaudRate.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lblHotKeyBaudRate.Location = new System.Drawing.Point(0, 475);
            this.lblHotKeyBaudRate.Name = "lblHotKeyBaudRate";
            this.lblHotKeyBaudRate.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.lblHotKeyBaudRate.Size = new System.Drawing.Size(105, 28);
            this.lblHotKeyBaudRate.TabIndex = 2;
            this.lblHotKeyBaudRate.Text = "波特率：";
            this.lblHotKeyBaudRate.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // cboHotKeyStopBit
            // 
            this.cboHotKeyStopBit.DataSource = null;
            this.cboHotKeyStopBit.DisplayMember = null;
            this.cboHotKeyStopBit.Dock = System.Windows.Forms.DockStyle.None;
            this.cboHotKeyStopBit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboHotKeyStopBit.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.cboHotKeyStopBit.FormattingEnabled = true;
            this.cboHotKeyStopBit.Location = new System.Drawing.Point(477, 425);
            this.cboHotKeyStopBit.Name = "cboHotKeyStopBit";
            this.cboHotKeyStopBit.SelectedValue = null;
            this.cboHotKeyStopBit.Size = new System.Drawing.Size(122, 24);
            this.cboHotKeyStopBit.TabIndex = 5;
            this.cboHotKeyStopBit.TextValue = "";
            this.cboHotKeyStopBit.ValueMeber = null;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.btnSave);
            this.panel5.Controls.Add(this.btnTestCloseCashBox);
            this.panel5.Controls.Add(this.btnOpenCashBox);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel5.Location = new System.Drawing.Point(16, 365);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(642, 72);
            this.panel5.TabIndex = 2;
            // 
            // btnSave
            // 
            this.btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnSave.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btnSave.Location = new System.Drawing.Point(0, 12);
            this.btnSave.Margin = new System.Windows.Forms.Padding(8);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(642, 32);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "保存";
            // 
            // btnTestCloseCashBox
            // 
            this.btnTestCloseCashBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTestCloseCashBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnTestCloseCashBox.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btnTestCloseCashBox.Location = new System.Drawing.Point(4, 4);
            this.btnTestCloseCashBox.Margin = new System.Windows.Forms.Padding(8);
            this.btnTestCloseCashBox.Name = "btnTestCloseCashBox";
            this.btnTestCloseCashBox.Size = new System.Drawing.Size(634, 64);
            this.btnTestCloseCashBox.TabIndex = 1;
            this.btnTestCloseCashBox.Text = "测试关钱箱";
            this.btnTestCloseCashBox.Visible = false;
            // 
            // btnOpenCashBox
            // 
            this.btnOpenCashBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOpenCashBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnOpenCashBox.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btnOpenCashBox.Location = new System.Drawing.Point(4, 4);
            this.btnOpenCashBox.Margin = new System.Windows.Forms.Padding(8);
            this.btnOpenCashBox.Name = "btnOpenCashBox";
            this.btnOpenCashBox.Size = new System.Drawing.Size(634, 64);
            this.btnOpenCashBox.TabIndex = 6;
            this.btnOpenCashBox.Text = "测试打开钱箱";
            this.btnOpenCashBox.Visible = false;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.BalanceCodes);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel6.Location = new System.Drawing.Point(674, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(55, 453);
            this.panel6.TabIndex = 3;
            // 
            // BalanceCodes
            // 
            this.BalanceCodes.Dock = System.Windows.Forms.DockStyle.Top;
            this.BalanceCodes.Location = new System.Drawing.Point(0, 0);
            this.BalanceCodes.Name = "BalanceCodes";
            this.BalanceCodes.Size = new System.Drawing.Size(55, 100);
            this.BalanceCodes.TabIndex = 0;
            // 
            // UCPeripheral
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.groupBox4);
            this.Name = "UCPeripheral";
            this.Size = new System.Drawing.Size(729, 453);
            this.groupBox4.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ucPanel9.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel4_2.ResumeLayout(false);
            this.ucPanel8.ResumeLayout(false);
            this.panel3_2.ResumeLayout(false);
            this.panel1_2.ResumeLayout(false);
            this.panel4_3.ResumeLayout(false);
            this.panel2_2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ucPanel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.hgdBalanceCode)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        public WELVOLIN.Controls.Controls.UCLine ucLine10;
        public WELVOLIN.Controls.Controls.UCLabel ucLabel10;
        public WELVOLIN.Controls.Controls.UCComboBox cboHotKeyStopBit ;
        public WELVOLIN.Controls.Controls.UCLabel lblHotKeyStopBit ;
        public WELVOLIN.Controls.Controls.UCTextBoxEx txtHotKeyParity ;
        public WELVOLIN.Controls.Controls.UCLabel lblHotKeyParity ;
        public System.Windows.Forms.Panel panel3;
        public WELVOLIN.Controls.Controls.UCLabel ucLabel9;
        public System.Windows.Forms.Panel panel1;
        public WELVOLIN.Controls.Controls.UCTextBoxEx txtHotKeySize ;
        public WELVOLIN.Controls.Controls.UCLabel lblHotKeySize ;
        public System.Windows.Forms.Panel panel5;
        public WELVOLIN.Controls.Controls.UCComboBox cboHotKeyBaudRate ;
        public WELVOLIN.Controls.Controls.UCLabel lblHotKeyBaudRate ;
        public WELVOLIN.Controls.Controls.UCTextBoxEx txtHotKeyScanCode ;
        public WELVOLIN.Controls.Controls.UCLabel lblHotKeyScanCode ;
        public WELVOLIN.Controls.Controls.UCComboBox cboHotKeyCom ;
        public WELVOLIN.Controls.Controls.UCLabel lblHotKeyCom ;
        public WELVOLIN.Controls.Controls.UCLabel ucLabel6;
        public WELVOLIN.Controls.Controls.UCPanel ucPanel8;
        public System.Windows.Forms.Panel panel3_2;
        public WELVOLIN.Controls.Controls.UCLabel ucLabel4;
        public System.Windows.Forms.Panel panel1_2;
        public WELVOLIN.Controls.Controls.UCLabel ucLabel5 ;
        public System.Windows.Forms.Panel panel4_3;
        public WELVOLIN.Controls.Controls.UCLabel lblForeColor3 ;
        public System.Windows.Forms.Panel panel2_2;
        public WELVOLIN.Controls.Controls.UCTextBoxEx txtPrint_CashBoxProcessFile ;
        public WELVOLIN.Controls.Controls.UCLabel ucLabel3;
        public WELVOLIN.Controls.Controls.UCButton btnSelectPrint_CashBoxProcessFile ;
        public WELVOLIN.Controls.Controls.UCButton btnTestCloseCashBox;
        public WELVOLIN.Controls.Controls.UCLabel ucLabel7;
        public System.Windows.Forms.GroupBox groupBox5;
        public System.Windows.Forms.Panel panel4;
        public WELVOLIN.Controls.Controls.UCTextBoxEx txtFileDisplayPath ;
        public System.Windows.Forms.GroupBox groupBox2;
        public WELVOLIN.Controls.Controls.UCButton btnOpenCashBox ;
        public System.Windows.Forms.Panel panel6;
        public WELVOLIN.Controls.Controls.UCLine ucLine1;
        public WELVOLIN.Controls.Controls.UCLabel ucLabel2;
        public WELVOLIN.Controls.Controls.UCTextBoxEx txtPrint_CashBoxCMD;
        public WELVOLIN.Controls.Controls.UCComboBox cboPrint_CashBoxPort;
        public WELVOLIN.Controls.Controls.UCComboBox cboPrint_CashBoxBaudRate;
        public WELVOLIN.Controls.Controls.UCLabel lblHotKeyCount;
        public WELVOLIN.Controls.Controls.UCTextBoxEx txtHotKeyCount;
        public WELVOLIN.Controls.Controls.UCLabel ucLabel8;
        public WELVOLIN.Controls.Controls.UCButton btnSave;
        public WELVOLIN.Controls.Controls.UCLabel ucLabel11;
        public WELVOLIN.Controls.Controls.UCLabel ucLabel12;
        public WELVOLIN.Controls.Controls.UCTextBoxEx txtPrint_HotKeyLabel4;
        public WELVOLIN.Controls.Controls.UCTextBoxEx txtPrint_HotKeyLabel3 ;
        public WELVOLIN.Controls.Controls.UCLabel lblHotKeyText3 ;
        public WELVOLIN.Controls.Controls.UCTextBoxEx txtPrint_HotKeyLabel2 ;
        public WELVOLIN.Controls.Controls.UCTextBoxEx txtPrint_HotKeyLabel1 ;
        public WELVOLIN.Controls.Controls.UCLabel lblForeColor4 ;
        public WELVOLIN.Controls.Controls.UCLabel lblForeColor2 ;
        public WELVOLIN.Controls.Controls.UCLabel lblForeColor1 ;
        public WELVOLIN.Controls.Controls.UCDataGridView hgdBalanceCode ;
        public System.Windows.Forms.Panel panel10;
        public WELVOLIN.Controls.Controls.UCTextBoxEx txtBalanceCodeMoney;
        public WELVOLIN.Controls.Controls.UCLabel lblBalanceCodeCount ;
        public System.Windows.Forms.Panel panel9;
        public WELVOLIN.Controls.Controls.UCRadioButton rdbBalanceCodeType3 ;
        public System.Windows.Forms.Panel panel4_2;
        public WELVOLIN.Controls.Controls.UCTextBoxEx txtBalanceCodePrefix ;
        public WELVOLIN.Controls.Controls.UCPanel ucPanel9;
        public WELVOLIN.Controls.Controls.UCCheckBox chkPrint_AfterPrintOpenCashBox;
        public WELVOLIN.Controls.Controls.UCLabel ucLabel13;
        public System.Windows.Forms.GroupBox groupBox1;
        public WELVOLIN.Controls.Controls.UCPanel ucPanel1;
        public System.Windows.Forms.Label BalanceCodes;
    }
}
