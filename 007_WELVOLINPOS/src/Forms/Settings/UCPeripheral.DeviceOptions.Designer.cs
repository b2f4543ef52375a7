namespace WELVOLIN.POS.Forms.Settings
{
    partial class UCPeripheral
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCPeripheral));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnlBackgroud = new WELVOLIN.Controls.Controls.UCPanelExt();
            this.scCashDrawer_ckb = new WELVOLIN.Controls.Controls.UCCheckBox();
            this.ucBtnprintSetting = new WELVOLIN.Controls.Controls.UCBtnExt();
            this.btnPrinterRefresh = new WELVOLIN.Controls.Controls.UCBtnExt();
            this.btnPlayTest = new WELVOLIN.Controls.Controls.UCBtnExt();
            this.btnScaleOpen = new WELVOLIN.Controls.Controls.UCBtnExt();
            this.txtAutoPrintCount = new WELVOLIN.Controls.Controls.UCTextBoxEx();
            this.cboVs = new WELVOLIN.Controls.Controls.UCComboBox();
            this.cboPrinter = new WELVOLIN.Controls.Controls.UCComboBox();
            this.cboConn = new WELVOLIN.Controls.Controls.UCComboBox();
            this.cboAutoPrint = new WELVOLIN.Controls.Controls.UCComboBox();
            this.cboComs = new WELVOLIN.Controls.Controls.UCComboBox();
            this.cboBpsRate = new WELVOLIN.Controls.Controls.UCComboBox();
            this.cboDIndex = new WELVOLIN.Controls.Controls.UCComboBox();
            this.cboOpenMD = new WELVOLIN.Controls.Controls.UCComboBox();
            this.txtPrintCount = new WELVOLIN.Controls.Controls.UCTextBoxEx();
            this.ucLabEx22 = new WELVOLIN.Controls.Controls.UCLabEx();
            this.ucLabEx2 = new WELVOLIN.Controls.Controls.UCLabEx();
            this.ucLabEx1 = new WELVOLIN.Controls.Controls.UCLabEx();
            this.ucPrintTaskConfig1 = new WELVOLIN.POS.Forms.UCPrintTaskConfig();
            this.ucLabEx7 = new WELVOLIN.Controls.Controls.UCLabEx();
            this.btnSaveConfig = new WELVOLIN.Controls.Controls.UCBtnExt();
            this.ucLabEx18 = new WELVOLIN.Controls.Controls.UCLabEx();
            this.ucLabEx17 = new WELVOLIN.Controls.Controls.UCLabEx();
            this.ckbIsExternalLedUsbPort = new WELVOLIN.Controls.Controls.UCCheckBox();
            this.ckbIsAutoPrint = new WELVOLIN.Controls.Controls.UCCheckBox();
            this.ckbScanScreenMsg = new WELVOLIN.Controls.Controls.UCCheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dgvPrinterConfig = new System.Windows.Forms.DataGridView();
            this.printCol4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.printCol1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.printCol2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.printCol3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.printCol5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.printCol6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.printCol7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.entityPrinterConfig = new WELVOLIN.Models.Entity.P_Style_PrinterConfig();
            this.ledBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.pnlBackgroud.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPrinterConfig)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.entityPrinterConfig)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlBackgroud
            // 
            this.pnlBackgroud.AutoSize = true;
            this.pnlBackgroud.Controls.Add(this.scCashDrawer_ckb);
            this.pnlBackgroud.Controls.Add(this.ucBtnprintSetting);
            this.pnlBackgroud.Controls.Add(this.btnPrinterRefresh);
            this.pnlBackgroud.Controls.Add(this.btnPlayTest);
            this.pnlBackgroud.Controls.Add(this.btnScaleOpen);
            this.pnlBackgroud.Controls.Add(this.txtAutoPrintCount);
            this.pnlBackgroud.Controls.Add(this.cboVs);
            this.pnlBackgroud.Controls.Add(this.cboPrinter);
            this.pnlBackgroud.Controls.Add(this.cboConn);
            this.pnlBackgroud.Controls.Add(this.cboAutoPrint);
            this.pnlBackgroud.Controls.Add(this.cboComs);
            this.pnlBackgroud.Controls.Add(this.cboBpsRate);
            this.pnlBackgroud.Controls.Add(this.cboDIndex);
            this.pnlBackgroud.Controls.Add(this.cboOpenMD);
            this.pnlBackgroud.Controls.Add(this.txtPrintCount);
            this.pnlBackgroud.Controls.Add(this.ucLabEx22);
            this.pnlBackgroud.Controls.Add(this.ucLabEx2);
            this.pnlBackgroud.Controls.Add(this.ucLabEx1);
            this.pnlBackgroud.Controls.Add(this.ucPrintTaskConfig1);
            this.pnlBackgroud.Controls.Add(this.ucLabEx7);
            this.pnlBackgroud.Controls.Add(this.btnSaveConfig);
            this.pnlBackgroud.Controls.Add(this.ucLabEx18);
            this.pnlBackgroud.Controls.Add(this.ucLabEx17);
            this.pnlBackgroud.Controls.Add(this.ckbIsExternalLedUsbPort);
            this.pnlBackgroud.Controls.Add(this.ckbIsAutoPrint);
            this.pnlBackgroud.Controls.Add(this.ckbScanScreenMsg);
            this.pnlBackgroud.Controls.Add(this.groupBox1);
            this.pnlBackgroud.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBackgroud.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.pnlBackgroud.Location = new System.Drawing.Point(0, 0);
            this.pnlBackgroud.Name = "pnlBackgroud";
            this.pnlBackgroud.Padding = new System.Windows.Forms.Padding(10);
            this.pnlBackgroud.ReBackColor = System.Drawing.Color.White;
            this.pnlBackgroud.ReRectColor = System.Drawing.SystemColors.ControlDarkDark;
            this.pnlBackgroud.ReRectWidth = 1;
            this.pnlBackgroud.Size = new System.Drawing.Size(1072, 600);
            this.pnlBackgroud.TabIndex = 13;
            // 
            // scCashDrawer_ckb
            // 
            this.scCashDrawer_ckb.CheckedImage = ((System.Drawing.Image)(resources.GetObject("scCashDrawer_ckb.CheckedImage")));
            this.scCashDrawer_ckb.Location = new System.Drawing.Point(994, 133);
            this.scCashDrawer_ckb.Name = "scCashDrawer_ckb";
            this.scCashDrawer_ckb.Size = new System.Drawing.Size(160, 22);
            this.scCashDrawer_ckb.TabIndex = 183;
            this.scCashDrawer_ckb.Text = "启用钱箱";
            this.scCashDrawer_ckb.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.scCashDrawer_ckb.UnCheckedImage = ((System.Drawing.Image)(resources.GetObject("scCashDrawer_ckb.UnCheckedImage")));
            // 
            // ucBtnprintSetting
            // 
            this.ucBtnprintSetting.BtnBackColor = System.Drawing.Color.WhiteSmoke;
            this.ucBtnprintSetting.BtnFont = new System.Drawing.Font("微软雅黑", 10F);
            this.ucBtnprintSetting.BtnForeColor = System.Drawing.Color.Black;
            this.ucBtnprintSetting.BtnText = null;
            this.ucBtnprintSetting.ConerRadius = 5;
            this.ucBtnprintSetting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucBtnprintSetting.FillColor = System.Drawing.Color.White;
            this.ucBtnprintSetting.IsRadius = true;
            this.ucBtnprintSetting.IsShowRect = false;
            this.ucBtnprintSetting.IsShowTips = false;
            this.ucBtnprintSetting.Location = new System.Drawing.Point(428, 181);
            this.ucBtnprintSetting.Margin = new System.Windows.Forms.Padding(0);
            this.ucBtnprintSetting.Name = "ucBtnprintSetting";
            this.ucBtnprintSetting.RectColor = System.Drawing.Color.Empty;
            this.ucBtnprintSetting.RectWidth = 1;
            this.ucBtnprintSetting.Size = new System.Drawing.Size(95, 32);
            this.ucBtnprintSetting.TabIndex = 180;
            this.ucBtnprintSetting.TabStop = false;
            this.ucBtnprintSetting.TipsText = null;
            this.ucBtnprintSetting.BtnClick += new System.EventHandler(this.ucBtnpPrintSetting_BtnClick);
            // 
            // btnPrinterRefresh
            // 
            this.btnPrinterRefresh.BtnBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnPrinterRefresh.BtnFont = new System.Drawing.Font("微软雅黑", 10F);
            this.btnPrinterRefresh.BtnForeColor = System.Drawing.Color.Black;
            this.btnPrinterRefresh.BtnText = null;
            this.btnPrinterRefresh.ConerRadius = 5;
            this.btnPrinterRefresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrinterRefresh.FillColor = System.Drawing.Color.White;
            this.btnPrinterRefresh.IsRadius = true;
            this.btnPrinterRefresh.IsShowRect = false;
            this.btnPrinterRefresh.IsShowTips = false;
            this.btnPrinterRefresh.Location = new System.Drawing.Point(258, 181);
            this.btnPrinterRefresh.Margin = new System.Windows.Forms.Padding(0);
            this.btnPrinterRefresh.Name = "btnPrinterRefresh";
            this.btnPrinterRefresh.RectColor = System.Drawing.Color.Empty;
            this.btnPrinterRefresh.RectWidth = 1;
            this.btnPrinterRefresh.Size = new System.Drawing.Size(26, 23);
            this.btnPrinterRefresh.TabIndex = 179;
            this.btnPrinterRefresh.TabStop = false;
            this.btnPrinterRefresh.TipsText = null;
            this.btnPrinterRefresh.BtnClick += new System.EventHandler(this.btnPrinterRefresh_BtnClick);
            // 
            // btnPlayTest
            // 
            this.btnPlayTest.BtnBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnPlayTest.BtnFont = new System.Drawing.Font("微软雅黑", 10F);
            this.btnPlayTest.BtnForeColor = System.Drawing.Color.Black;
            this.btnPlayTest.BtnText = null;
            this.btnPlayTest.ConerRadius = 5;
            this.btnPlayTest.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPlayTest.FillColor = System.Drawing.Color.White;
            this.btnPlayTest.IsRadius = true;
            this.btnPlayTest.IsShowRect = false;
            this.btnPlayTest.IsShowTips = false;
            this.btnPlayTest.Location = new System.Drawing.Point(795, 171);
            this.btnPlayTest.Margin = new System.Windows.Forms.Padding(0);
            this.btnPlayTest.Name = "btnPlayTest";
            this.btnPlayTest.RectColor = System.Drawing.Color.Empty;
            this.btnPlayTest.RectWidth = 1;
            this.btnPlayTest.Size = new System.Drawing.Size(95, 32);
            this.btnPlayTest.TabIndex = 178;
            this.btnPlayTest.TabStop = false;
            this.btnPlayTest.TipsText = null;
            this.btnPlayTest.Visible = false;
            this.btnPlayTest.BtnClick += new System.EventHandler(this.btnPlayTest_BtnClick);
            // 
            // btnScaleOpen
            // 
            this.btnScaleOpen.BtnBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnScaleOpen.BtnFont = new System.Drawing.Font("微软雅黑", 10F);
            this.btnScaleOpen.BtnForeColor = System.Drawing.Color.Black;
            this.btnScaleOpen.BtnText = null;
            this.btnScaleOpen.ConerRadius = 5;
            this.btnScaleOpen.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnScaleOpen.FillColor = System.Drawing.Color.White;
            this.btnScaleOpen.IsRadius = true;
            this.btnScaleOpen.IsShowRect = false;
            this.btnScaleOpen.IsShowTips = false;
            this.btnScaleOpen.Location = new System.Drawing.Point(670, 171);
            this.btnScaleOpen.Margin = new System.Windows.Forms.Padding(0);
            this.btnScaleOpen.Name = "btnScaleOpen";
            this.btnScaleOpen.RectColor = System.Drawing.Color.Empty;
            this.btnScaleOpen.RectWidth = 1;
            this.btnScaleOpen.Size = new System.Drawing.Size(108, 32);
            this.btnScaleOpen.TabIndex = 177;
            this.btnScaleOpen.TabStop = false;
            this.btnScaleOpen.TipsText = null;
            this.btnScaleOpen.Visible = false;
            this.btnScaleOpen.BtnClick += new System.EventHandler(this.btnScaleOpen_BtnClick);
            // 
            // txtAutoPrintCount
            // 
            this.txtAutoPrintCount.DecLength = -1;
            this.txtAutoPrintCount.FillColor = System.Drawing.Color.White;
            this.txtAutoPrintCount.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.txtAutoPrintCount.InputType = WELVOLIN.Controls.Controls.TextInputType.Custom;
            this.txtAutoPrintCount.IsFocusColor = true;
            this.txtAutoPrintCount.IsShowClearBtn = false;
            this.txtAutoPrintCount.IsShowKeyboard = false;
            this.txtAutoPrintCount.IsShowSearchBtn = false;
            this.txtAutoPrintCount.KeyBoardType = WELVOLIN.Controls.Controls.KeyBoardType.Nume;
            this.txtAutoPrintCount.Location = new System.Drawing.Point(958, 170);
            this.txtAutoPrintCount.MaxValue = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.txtAutoPrintCount.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            -2147483648});
            this.txtAutoPrintCount.Name = "txtAutoPrintCount";
            this.txtAutoPrintCount.PromptColor = System.Drawing.Color.Gray;
            this.txtAutoPrintCount.PromptFont = new System.Drawing.Font("微软雅黑", 10F);
            this.txtAutoPrintCount.PromptText = "";
            this.txtAutoPrintCount.RegexPattern = null;
            this.txtAutoPrintCount.Size = new System.Drawing.Size(196, 34);
            this.txtAutoPrintCount.TabIndex = 14;
            // 
            // cboVs
            // 
            this.cboVs.BackColorExt = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(106)))), ((int)(((byte)(223)))));
            this.cboVs.BoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVs.DropPanelHeight = 300;
            this.cboVs.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.cboVs.ItemWidth = 60;
            this.cboVs.Location = new System.Drawing.Point(353, 89);
            this.cboVs.Name = "cboVs";
            this.cboVs.SelectedIndex = -1;
            this.cboVs.Size = new System.Drawing.Size(170, 35);
            this.cboVs.TabIndex = 12;
            // 
            // cboPrinter
            // 
            this.cboPrinter.BackColorExt = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(106)))), ((int)(((byte)(223)))));
            this.cboPrinter.BoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPrinter.DropPanelHeight = 300;
            this.cboPrinter.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.cboPrinter.ItemWidth = 60;
            this.cboPrinter.Location = new System.Drawing.Point(58, 126);
            this.cboPrinter.Name = "cboPrinter";
            this.cboPrinter.SelectedIndex = -1;
            this.cboPrinter.Size = new System.Drawing.Size(195, 35);
            this.cboPrinter.TabIndex = 11;
            this.cboPrinter.TextChangedEvent += new System.EventHandler(this.cboPrinter_TextChangedEvent);
            // 
            // cboConn
            // 
            this.cboConn.BackColorExt = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(106)))), ((int)(((byte)(223)))));
            this.cboConn.BoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboConn.DropPanelHeight = 300;
            this.cboConn.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.cboConn.ItemWidth = 60;
            this.cboConn.Location = new System.Drawing.Point(353, 37);
            this.cboConn.Name = "cboConn";
            this.cboConn.SelectedIndex = -1;
            this.cboConn.Size = new System.Drawing.Size(170, 35);
            this.cboConn.TabIndex = 9;
            // 
            // cboAutoPrint
            // 
            this.cboAutoPrint.BackColorExt = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(106)))), ((int)(((byte)(223)))));
            this.cboAutoPrint.BoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAutoPrint.DropPanelHeight = 300;
            this.cboAutoPrint.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.cboAutoPrint.ItemWidth = 60;
            this.cboAutoPrint.Location = new System.Drawing.Point(958, 126);
            this.cboAutoPrint.Name = "cboAutoPrint";
            this.cboAutoPrint.SelectedIndex = -1;
            this.cboAutoPrint.Size = new System.Drawing.Size(195, 35);
            this.cboAutoPrint.TabIndex = 8;
            // 
            // cboComs
            // 
            this.cboComs.BackColorExt = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(106)))), ((int)(((byte)(223)))));
            this.cboComs.BoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboComs.DropPanelHeight = 300;
            this.cboComs.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.cboComs.ItemWidth = 60;
            this.cboComs.Location = new System.Drawing.Point(58, 89);
            this.cboComs.Name = "cboComs";
            this.cboComs.SelectedIndex = -1;
            this.cboComs.Size = new System.Drawing.Size(195, 35);
            this.cboComs.TabIndex = 7;
            // 
            // cboBpsRate
            // 
            this.cboBpsRate.BackColorExt = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(106)))), ((int)(((byte)(223)))));
            this.cboBpsRate.BoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBpsRate.DropPanelHeight = 300;
            this.cboBpsRate.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.cboBpsRate.ItemWidth = 60;
            this.cboBpsRate.Location = new System.Drawing.Point(655, 37);
            this.cboBpsRate.Name = "cboBpsRate";
            this.cboBpsRate.SelectedIndex = -1;
            this.cboBpsRate.Size = new System.Drawing.Size(235, 35);
            this.cboBpsRate.TabIndex = 5;
            // 
            // cboDIndex
            // 
            this.cboDIndex.BackColorExt = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(106)))), ((int)(((byte)(223)))));
            this.cboDIndex.BoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDIndex.DropPanelHeight = 300;
            this.cboDIndex.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.cboDIndex.ItemWidth = 60;
            this.cboDIndex.Location = new System.Drawing.Point(656, 170);
            this.cboDIndex.Name = "cboDIndex";
            this.cboDIndex.SelectedIndex = -1;
            this.cboDIndex.Size = new System.Drawing.Size(235, 35);
            this.cboDIndex.TabIndex = 4;
            this.cboDIndex.Visible = false;
            // 
            // cboOpenMD
            // 
            this.cboOpenMD.BackColorExt = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(106)))), ((int)(((byte)(223)))));
            this.cboOpenMD.BoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOpenMD.DropPanelHeight = 300;
            this.cboOpenMD.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.cboOpenMD.ItemWidth = 60;
            this.cboOpenMD.Location = new System.Drawing.Point(656, 126);
            this.cboOpenMD.Name = "cboOpenMD";
            this.cboOpenMD.SelectedIndex = -1;
            this.cboOpenMD.Size = new System.Drawing.Size(235, 35);
            this.cboOpenMD.TabIndex = 3;
            // 
            // txtPrintCount
            // 
            this.txtPrintCount.DecLength = -1;
            this.txtPrintCount.FillColor = System.Drawing.Color.White;
            this.txtPrintCount.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.txtPrintCount.InputType = WELVOLIN.Controls.Controls.TextInputType.Custom;
            this.txtPrintCount.IsFocusColor = true;
            this.txtPrintCount.IsShowClearBtn = false;
            this.txtPrintCount.IsShowKeyboard = false;
            this.txtPrintCount.IsShowSearchBtn = false;
            this.txtPrintCount.KeyBoardType = WELVOLIN.Controls.Controls.KeyBoardType.Nume;
            this.txtPrintCount.Location = new System.Drawing.Point(58, 170);
            this.txtPrintCount.MaxValue = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.txtPrintCount.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            -2147483648});
            this.txtPrintCount.Name = "txtPrintCount";
            this.txtPrintCount.PromptColor = System.Drawing.Color.Gray;
            this.txtPrintCount.PromptFont = new System.Drawing.Font("微软雅黑", 10F);
            this.txtPrintCount.PromptText = "";
            this.txtPrintCount.RegexPattern = null;
            this.txtPrintCount.Size = new System.Drawing.Size(160, 34);
            this.txtPrintCount.TabIndex = 2;
            // 
            // ucLabEx22
            // 
            this.ucLabEx22.AutoSize = true;
            this.ucLabEx22.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.ucLabEx22.Location = new System.Drawing.Point(897, 174);
            this.ucLabEx22.Margin = new System.Windows.Forms.Padding(0);
            this.ucLabEx22.Name = "ucLabEx22";
            this.ucLabEx22.Size = new System.Drawing.Size(83, 21);
            this.ucLabEx22.TabIndex = 144;
            this.ucLabEx22.Text = "打印份数：";
            // 
            // ucLabEx2
            // 
            this.ucLabEx2.AutoSize = true;
            this.ucLabEx2.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.ucLabEx2.Location = new System.Drawing.Point(227, 130);
            this.ucLabEx2.Margin = new System.Windows.Forms.Padding(0);
            this.ucLabEx2.Name = "ucLabEx2";
            this.ucLabEx2.Size = new System.Drawing.Size(104, 21);
            this.ucLabEx2.TabIndex = 135;
            this.ucLabEx2.Text = "出单打印机：" ;
            // 
            // ucLabEx1
            // 
            this.ucLabEx1.AutoSize = true;
            this.ucLabEx1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.ucLabEx1.Location = new System.Drawing.Point(58, 41);
            this.ucLabEx1.Margin = new System.Windows.Forms.Padding(0);
            this.ucLabEx1.Name = "ucLabEx1";
            this.ucLabEx1.Size = new System.Drawing.Size(83, 21);
            this.ucLabEx1.TabIndex = 132;
            this.ucLabEx1.Text = "串 口 号：";
            // 
            // ucPrintTaskConfig1
            // 
            this.ucPrintTaskConfig1.Location = new System.Drawing.Point(616, 484);
            this.ucPrintTaskConfig1.Name = "ucPrintTaskConfig1";
            this.ucPrintTaskConfig1.Size = new System.Drawing.Size(85, 50);
            this.ucPrintTaskConfig1.TabIndex = 130;
            this.ucPrintTaskConfig1.Visible = false;
            // 
            // ucLabEx7
            // 
            this.ucLabEx7.AutoSize = true;
            this.ucLabEx7.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.ucLabEx7.Location = new System.Drawing.Point(118, 174);
            this.ucLabEx7.Margin = new System.Windows.Forms.Padding(0);
            this.ucLabEx7.Name = "ucLabEx7";
            this.ucLabEx7.Size = new System.Drawing.Size(83, 21);
            this.ucLabEx7.TabIndex = 111;
            this.ucLabEx7.Text = "打印份数：";
            // 
            // btnSaveConfig
            // 
            this.btnSaveConfig.BtnBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnSaveConfig.BtnFont = new System.Drawing.Font("微软雅黑", 10F);
            this.btnSaveConfig.BtnForeColor = System.Drawing.Color.Black;
            this.btnSaveConfig.BtnText = null;
            this.btnSaveConfig.ConerRadius = 5;
            this.btnSaveConfig.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSaveConfig.FillColor = System.Drawing.Color.White;
            this.btnSaveConfig.IsRadius = true;
            this.btnSaveConfig.IsShowRect = false;
            this.btnSaveConfig.IsShowTips = false;
            this.btnSaveConfig.Location = new System.Drawing.Point(529, 181);
            this.btnSaveConfig.Margin = new System.Windows.Forms.Padding(0);
            this.btnSaveConfig.Name = "btnSaveConfig";
            this.btnSaveConfig.RectColor = System.Drawing.Color.Empty;
            this.btnSaveConfig.RectWidth = 1;
            this.btnSaveConfig.Size = new System.Drawing.Size(95, 32);
            this.btnSaveConfig.TabIndex = 110;
            this.btnSaveConfig.TabStop = false;
            this.btnSaveConfig.TipsText = null;
            this.btnSaveConfig.BtnClick += new System.EventHandler(this.btnSaveConfig_Click);
            // 
            // ucLabEx18
            // 
            this.ucLabEx18.AutoSize = true;
            this.ucLabEx18.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.ucLabEx18.Location = new System.Drawing.Point(540, 42);
            this.ucLabEx18.Margin = new System.Windows.Forms.Padding(0);
            this.ucLabEx18.Name = "ucLabEx18";
            this.ucLabEx18.Size = new System.Drawing.Size(106, 21);
            this.ucLabEx18.TabIndex = 106;
            this.ucLabEx18.Text = "波 特 率：";
            // 
            // ucLabEx17
            // 
            this.ucLabEx17.AutoSize = true;
            this.ucLabEx17.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.ucLabEx17.Location = new System.Drawing.Point(308, 41);
            this.ucLabEx17.Margin = new System.Windows.Forms.Padding(0);
            this.ucLabEx17.Name = "ucLabEx17";
            this.ucLabEx17.Size = new System.Drawing.Size(41, 21);
            this.ucLabEx17.TabIndex = 104;
            this.ucLabEx17.Text = "连接";
            // 
            // ckbIsExternalLedUsbPort
            // 
            this.ckbIsExternalLedUsbPort.CheckedImage = ((System.Drawing.Image)(resources.GetObject("ckbIsExternalLedUsbPort.CheckedImage")));
            this.ckbIsExternalLedUsbPort.Location = new System.Drawing.Point(794, 133);
            this.ckbIsExternalLedUsbPort.Name = "ckbIsExternalLedUsbPort";
            this.ckbIsExternalLedUsbPort.Size = new System.Drawing.Size(114, 22);
            this.ckbIsExternalLedUsbPort.TabIndex = 61;
            this.ckbIsExternalLedUsbPort.Text = "客显USB串口";
            this.ckbIsExternalLedUsbPort.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.ckbIsExternalLedUsbPort.UnCheckedImage = ((System.Drawing.Image)(resources.GetObject("ckbIsExternalLedUsbPort.UnCheckedImage")));
            // 
            // ckbIsAutoPrint
            // 
            this.ckbIsAutoPrint.CheckedImage = ((System.Drawing.Image)(resources.GetObject("ckbIsAutoPrint.CheckedImage")));
            this.ckbIsAutoPrint.Location = new System.Drawing.Point(794, 89);
            this.ckbIsAutoPrint.Name = "ckbIsAutoPrint";
            this.ckbIsAutoPrint.Size = new System.Drawing.Size(114, 22);
            this.ckbIsAutoPrint.TabIndex = 60;
            this.ckbIsAutoPrint.Text = "自动出单";
            this.ckbIsAutoPrint.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.ckbIsAutoPrint.UnCheckedImage = ((System.Drawing.Image)(resources.GetObject("ckbIsAutoPrint.UnCheckedImage")));
            // 
            // ckbScanScreenMsg
            // 
            this.ckbScanScreenMsg.CheckedImage = ((System.Drawing.Image)(resources.GetObject("ckbScanScreenMsg.CheckedImage")));
            this.ckbScanScreenMsg.Location = new System.Drawing.Point(794, 38);
            this.ckbScanScreenMsg.Name = "ckbScanScreenMsg";
            this.ckbScanScreenMsg.Size = new System.Drawing.Size(161, 22);
            this.ckbScanScreenMsg.TabIndex = 59;
            this.ckbScanScreenMsg.Text = "扫描屏（霸屏）打印";
            this.ckbScanScreenMsg.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.ckbScanScreenMsg.UnCheckedImage = ((System.Drawing.Image)(resources.GetObject("ckbScanScreenMsg.UnCheckedImage")));
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dgvPrinterConfig);
            this.groupBox1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox1.Location = new System.Drawing.Point(13, 222);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 3, 3, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1045, 365);
            this.groupBox1.TabIndex = 133;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "打印机信息";
            // 
            // dgvPrinterConfig
            // 
            this.dgvPrinterConfig.AllowUserToAddRows = false;
            this.dgvPrinterConfig.AllowUserToDeleteRows = false;
            this.dgvPrinterConfig.AllowUserToResizeColumns = false;
            this.dgvPrinterConfig.AllowUserToResizeRows = false;
            this.dgvPrinterConfig.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgvPrinterConfig.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvPrinterConfig.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvPrinterConfig.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvPrinterConfig.ColumnHeadersHeight = 39;
            this.dgvPrinterConfig.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.printCol4,
            this.printCol1,
            this.printCol2,
            this.printCol3,
            this.printCol5,
            this.printCol6,
            this.printCol7});
            this.dgvPrinterConfig.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvPrinterConfig.EnableHeadersVisualStyles = false;
            this.dgvPrinterConfig.GridColor = System.Drawing.Color.Gray;
            this.dgvPrinterConfig.Location = new System.Drawing.Point(3, 20);
            this.dgvPrinterConfig.MultiSelect = false;
            this.dgvPrinterConfig.Name = "dgvPrinterConfig";
            this.dgvPrinterConfig.ReadOnly = true;
            this.dgvPrinterConfig.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgvPrinterConfig.RowHeadersVisible = false;
            this.dgvPrinterConfig.RowHeadersWidth = 51;
            this.dgvPrinterConfig.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgvPrinterConfig.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgvPrinterConfig.RowTemplate.Height = 40;
            this.dgvPrinterConfig.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPrinterConfig.Size = new System.Drawing.Size(1039, 341);
            this.dgvPrinterConfig.TabIndex = 0;
            this.dgvPrinterConfig.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvPrinterConfig_CellFormatting);
            this.dgvPrinterConfig.ColumnAdded += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dgvCustomer_ColumnAdded);
            this.dgvPrinterConfig.SelectionChanged += new System.EventHandler(this.dgvPrinterConfig_SelectionChanged);
            // 
            // printCol4
            // 
            this.printCol4.DataPropertyName = "Id";
            this.printCol4.HeaderText = "ID编码";
            this.printCol4.Name = "printCol4";
            // 
            // printCol1
            // 
            this.printCol1.DataPropertyName = "PrintName";
            this.printCol1.HeaderText = "名称";
            this.printCol1.Name = "printCol1";
            // 
            // printCol2
            // 
            this.printCol2.DataPropertyName = "ComNo";
            this.printCol2.HeaderText = "串口号";
            this.printCol2.Name = "printCol2";
            // 
            // printCol3
            // 
            this.printCol3.DataPropertyName = "IpAddress";
            this.printCol3.HeaderText = "IP地址";
            this.printCol3.Name = "printCol3";
            // 
            // printCol5
            // 
            this.printCol5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.printCol5.HeaderText = "连接方式";
            this.printCol5.Name = "printCol5";
            this.printCol5.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.printCol5.Width = 90;
            // 
            // printCol6
            // 
            this.printCol6.DataPropertyName = "AutoPrintCount";
            this.printCol6.HeaderText = "每次出单数量";
            this.printCol6.Name = "printCol6";
            // 
            // printCol7
            // 
            this.printCol7.DataPropertyName = "PrintCount";
            this.printCol7.HeaderText = "打印份数";
            this.printCol7.Name = "printCol7";
            // 
            // entityPrinterConfig
            // 
            this.entityPrinterConfig.Ancestors = "0";
            this.entityPrinterConfig.AutoPrintCount = null;
            this.entityPrinterConfig.BpsRate = 0;
            this.entityPrinterConfig.ComNo = null;
            this.entityPrinterConfig.CreateTime = new System.DateTime(((long)(0)));
            this.entityPrinterConfig.CreaterId = null;
            this.entityPrinterConfig.CreaterName = null;
            this.entityPrinterConfig.DIndex = null;
            this.entityPrinterConfig.Id = null;
            this.entityPrinterConfig.IpAddress = null;
            this.entityPrinterConfig.IsDeleted = false;
            this.entityPrinterConfig.IsExternalLedUsbPort = null;
            this.entityPrinterConfig.IsForce = false;
            this.entityPrinterConfig.IsPlat = false;
            this.entityPrinterConfig.Level = 0;
            this.entityPrinterConfig.ModifyTime = null;
            this.entityPrinterConfig.ModifyUser = null;
            this.entityPrinterConfig.OpenMode = null;
            this.entityPrinterConfig.OpenType = null;
            this.entityPrinterConfig.PageCount = 0;
            this.entityPrinterConfig.PageIndex = null;
            this.entityPrinterConfig.Parent = null;
            this.entityPrinterConfig.PrintConntype = null;
            this.entityPrinterConfig.PrintCount = null;
            this.entityPrinterConfig.PrintIndex = null;
            this.entityPrinterConfig.PrintName = null;
            this.entityPrinterConfig.PrintPageSize = null;
            this.entityPrinterConfig.PrintSign = null;
            this.entityPrinterConfig.SX = null;
            this.entityPrinterConfig.Vs = null;
            // 
            // UCPeripheral
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlBackgroud);
            this.Name = "UCPeripheral";
            this.Size = new System.Drawing.Size(1072, 600);
            this.Load += new System.EventHandler(this.UCPeripheral_Load);
            this.pnlBackgroud.ResumeLayout(false);
            this.pnlBackgroud.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPrinterConfig)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.entityPrinterConfig)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Controls.Controls.UCPanelExt pnlBackgroud;
        private Controls.Controls.UCLabEx ucLabEx1;
        private POS.Forms.UCPrintTaskConfig ucPrintTaskConfig1;
        private Controls.Controls.UCLabEx ucLabEx7;
        private Controls.Controls.UCBtnExt btnSaveConfig;
        private Controls.Controls.UCLabEx ucLabEx18;
        private Controls.Controls.UCLabEx ucLabEx17;
        private Controls.Controls.UCCheckBox ckbIsExternalLedUsbPort;
        private Controls.Controls.UCCheckBox ckbIsAutoPrint;
        private Controls.Controls.UCCheckBox ckbScanScreenMsg;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DataGridView dgvPrinterConfig;
        private System.Windows.Forms.DataGridViewTextBoxColumn printCol4;
        private System.Windows.Forms.DataGridViewTextBoxColumn printCol1;
        private System.Windows.Forms.DataGridViewTextBoxColumn printCol2;
        private System.Windows.Forms.DataGridViewTextBoxColumn printCol3;
        private System.Windows.Forms.DataGridViewTextBoxColumn printCol5;
        private System.Windows.Forms.DataGridViewTextBoxColumn printCol6;
        private System.Windows.Forms.DataGridViewTextBoxColumn printCol7;
        private Controls.Controls.UCComboBox cboOpenMD;
        private Controls.Controls.UCTextBoxEx txtPrintCount;
        private Controls.Controls.UCLabEx ucLabEx22;
        private Controls.Controls.UCComboBox cboBpsRate;
        private Controls.Controls.UCComboBox cboDIndex;
        private Controls.Controls.UCComboBox cboAutoPrint;
        private Controls.Controls.UCComboBox cboComs;
        private Controls.Controls.UCComboBox cboPrinter;
        private Controls.Controls.UCComboBox cboConn;
        private Controls.Controls.UCLabEx ucLabEx2;
        private WELVOLIN.Controls.Controls.UCComboBox cboVs;
        private WELVOLIN.Controls.Controls.UCTextBoxEx txtAutoPrintCount;
        private WELVOLIN.Controls.Controls.UCBtnExt btnPlayTest;
        private WELVOLIN.Controls.Controls.UCBtnExt btnScaleOpen;
        private WELVOLIN.Controls.Controls.UCBtnExt btnPrinterRefresh;
        private WELVOLIN.Controls.Controls.UCBtnExt ucBtnprintSetting;
        private WELVOLIN.Models.Entity.P_Style_PrinterConfig entityPrinterConfig;
        private System.Windows.Forms.BindingSource ledBindingSource;
        private Controls.Controls.UCCheckBox scCashDrawer_ckb;
    }
}
