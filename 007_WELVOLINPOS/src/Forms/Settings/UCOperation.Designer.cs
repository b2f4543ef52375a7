namespace WELVOLIN.POS.Forms.Settings
{
    partial class UCOperation
    {
        private void InitializeComponent()
        {
            this.panelContent = new System.Windows.Forms.Panel();
            this.panelImportGoods = new System.Windows.Forms.Panel();
            this.btnImportGoods = new WELVOLIN.Controls.Controls.UCBtnExt();
            this.panelHandAutoSelect = new System.Windows.Forms.Panel();
            this.cboHandAutoSelectTime = new WELVOLIN.Controls.Controls.UCComboBox();
            this.lblHandAutoSelectTime = new System.Windows.Forms.Label();
            this.chbHandAutoSelect = new WELVOLIN.Controls.Controls.UCCheckBox();
            this.panelCarType = new System.Windows.Forms.Panel();
            this.rdoCarType2 = new WELVOLIN.Controls.Controls.UCRadioButton();
            this.rdoCarType1 = new WELVOLIN.Controls.Controls.UCRadioButton();
            this.lblCarType = new System.Windows.Forms.Label();
            this.panelAutoAcceptWOrder = new System.Windows.Forms.Panel();
            this.chbAutoAcceptWOrder = new WELVOLIN.Controls.Controls.UCCheckBox();
            this.panelShiftToLogin = new System.Windows.Forms.Panel();
            this.chbShiftToLogin = new WELVOLIN.Controls.Controls.UCCheckBox();
            this.panelShiftClearHang = new System.Windows.Forms.Panel();
            this.chbShiftClearHang = new WELVOLIN.Controls.Controls.UCCheckBox();
            this.panelPayedClose = new System.Windows.Forms.Panel();
            this.cboPayedCloseTime = new WELVOLIN.Controls.Controls.UCComboBox();
            this.lblPayedCloseTime = new System.Windows.Forms.Label();
            this.chbPayedClose = new WELVOLIN.Controls.Controls.UCCheckBox();
            this.panelPrintPayOne = new System.Windows.Forms.Panel();
            this.chbPrintPayOne = new WELVOLIN.Controls.Controls.UCCheckBox();
            this.panelPlayOrderAudio = new System.Windows.Forms.Panel();
            this.chbPlayOrderAudio = new WELVOLIN.Controls.Controls.UCCheckBox();
            this.panelAutoDownNullGoods = new System.Windows.Forms.Panel();
            this.chbAutoDownNullGoods = new WELVOLIN.Controls.Controls.UCCheckBox();
            this.panelAutoDownScale = new System.Windows.Forms.Panel();
            this.chbAutoDownScale = new WELVOLIN.Controls.Controls.UCCheckBox();
            this.panelUsePrinter = new System.Windows.Forms.Panel();
            this.chbUsePrinter = new WELVOLIN.Controls.Controls.UCCheckBox();
            this.panelStandbyMoney = new System.Windows.Forms.Panel();
            this.chbStandbyMoney = new WELVOLIN.Controls.Controls.UCCheckBox();
            this.panelAutoClearDataTime = new System.Windows.Forms.Panel();
            this.cboAutoClearDataTime = new WELVOLIN.Controls.Controls.UCComboBox();
            this.lblAutoClearDataTime = new System.Windows.Forms.Label();
            this.panelAutoCheckTime = new System.Windows.Forms.Panel();
            this.chbAutoCheckTime = new WELVOLIN.Controls.Controls.UCCheckBox();
            this.panelAutoRunSystem = new System.Windows.Forms.Panel();
            this.chbAutoRunSystem = new WELVOLIN.Controls.Controls.UCCheckBox();
            this.panelCheckPayTime = new System.Windows.Forms.Panel();
            this.cboCheckPayTime = new WELVOLIN.Controls.Controls.UCComboBox();
            this.lblCheckPayTime = new System.Windows.Forms.Label();
            this.panelContent.SuspendLayout();
            this.panelImportGoods.SuspendLayout();
            this.panelHandAutoSelect.SuspendLayout();
            this.panelCarType.SuspendLayout();
            this.panelAutoAcceptWOrder.SuspendLayout();
            this.panelShiftToLogin.SuspendLayout();
            this.panelShiftClearHang.SuspendLayout();
            this.panelPayedClose.SuspendLayout();
            this.panelPrintPayOne.SuspendLayout();
            this.panelPlayOrderAudio.SuspendLayout();
            this.panelAutoDownNullGoods.SuspendLayout();
            this.panelAutoDownScale.SuspendLayout();
            this.panelUsePrinter.SuspendLayout();
            this.panelStandbyMoney.SuspendLayout();
            this.panelAutoClearDataTime.SuspendLayout();
            this.panelAutoCheckTime.SuspendLayout();
            this.panelAutoRunSystem.SuspendLayout();
            this.panelCheckPayTime.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelContent
            // 
            this.panelContent.Controls.Add(this.panelImportGoods);
            this.panelContent.Controls.Add(this.panelCheckPayTime);
            this.panelContent.Controls.Add(this.panelHandAutoSelect);
            this.panelContent.Controls.Add(this.panelCarType);
            this.panelContent.Controls.Add(this.panelAutoAcceptWOrder);
            this.panelContent.Controls.Add(this.panelShiftToLogin);
            this.panelContent.Controls.Add(this.panelShiftClearHang);
            this.panelContent.Controls.Add(this.panelPayedClose);
            this.panelContent.Controls.Add(this.panelPrintPayOne);
            this.panelContent.Controls.Add(this.panelPlayOrderAudio);
            this.panelContent.Controls.Add(this.panelAutoDownNullGoods);
            this.panelContent.Controls.Add(this.panelAutoDownScale);
            this.panelContent.Controls.Add(this.panelUsePrinter);
            this.panelContent.Controls.Add(this.panelStandbyMoney);
            this.panelContent.Controls.Add(this.panelAutoClearDataTime);
            this.panelContent.Controls.Add(this.panelAutoCheckTime);
            this.panelContent.Controls.Add(this.panelAutoRunSystem);
            this.panelContent.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelContent.Location = new System.Drawing.Point(0, 0);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new System.Drawing.Size(671, 582);
            this.panelContent.TabIndex = 35;
            // 
            // panelImportGoods
            // 
            this.panelImportGoods.Controls.Add(this.btnImportGoods);
            this.panelImportGoods.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelImportGoods.Location = new System.Drawing.Point(0, 480);
            this.panelImportGoods.Name = "panelImportGoods";
            this.panelImportGoods.Size = new System.Drawing.Size(671, 62);
            this.panelImportGoods.TabIndex = 61;
            // 
            // btnImportGoods
            // 
            this.btnImportGoods.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnImportGoods.BackColor = System.Drawing.Color.Transparent;
            this.btnImportGoods.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnImportGoods.BtnFont = new System.Drawing.Font("Microsoft YaHei UI", 13F);
            this.btnImportGoods.BtnForeColor = System.Drawing.Color.White;
            this.btnImportGoods.BtnText = "导入商品";
            this.btnImportGoods.ConerRadius = 5;
            this.btnImportGoods.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnImportGoods.FillColor = System.Drawing.Color.FromArgb(255, 77, 59);
            this.btnImportGoods.Font = new System.Drawing.Font("Microsoft YaHei UI", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnImportGoods.IsRadius = true;
            this.btnImportGoods.IsShowRect = true;
            this.btnImportGoods.IsShowTips = false;
            this.btnImportGoods.Location = new System.Drawing.Point(7, 11);
            this.btnImportGoods.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.btnImportGoods.Name = "btnImportGoods";
            this.btnImportGoods.RectColor = System.Drawing.Color.FromArgb(255, 77, 59);
            this.btnImportGoods.RectWidth = 1;
            this.btnImportGoods.Size = new System.Drawing.Size(165, 40);
            this.btnImportGoods.TabIndex = 1;
            this.btnImportGoods.TabStop = false;
            this.btnImportGoods.TipsText = "";
            this.btnImportGoods.BtnClick += new System.EventHandler(this.btnImportGoods_BtnClick);
            // 
            // panelHandAutoSelect
            // 
            this.panelHandAutoSelect.Controls.Add(this.cboHandAutoSelectTime);
            this.panelHandAutoSelect.Controls.Add(this.lblHandAutoSelectTime);
            this.panelHandAutoSelect.Controls.Add(this.chbHandAutoSelect);
            this.panelHandAutoSelect.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHandAutoSelect.Location = new System.Drawing.Point(0, 420);
            this.panelHandAutoSelect.Name = "panelHandAutoSelect";
            this.panelHandAutoSelect.Size = new System.Drawing.Size(671, 30);
            this.panelHandAutoSelect.TabIndex = 62;
            // 
            // cboHandAutoSelectTime
            // 
            this.cboHandAutoSelectTime.BackColor = System.Drawing.Color.Transparent;
            this.cboHandAutoSelectTime.BackColorExt = System.Drawing.Color.FromArgb(240, 240, 241);
            this.cboHandAutoSelectTime.BoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboHandAutoSelectTime.ConerRadius = 5;
            this.cboHandAutoSelectTime.DropPanelHeight = -1;
            this.cboHandAutoSelectTime.FillColor = System.Drawing.Color.FromArgb(240, 240, 241);
            this.cboHandAutoSelectTime.Font = new System.Drawing.Font("Microsoft YaHei UI", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cboHandAutoSelectTime.IsRadius = true;
            this.cboHandAutoSelectTime.IsShowRect = true;
            this.cboHandAutoSelectTime.ItemWidth = 70;
            this.cboHandAutoSelectTime.Location = new System.Drawing.Point(324, 0);
            this.cboHandAutoSelectTime.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cboHandAutoSelectTime.Name = "cboHandAutoSelectTime";
            this.cboHandAutoSelectTime.RectColor = System.Drawing.Color.FromArgb(240, 240, 241);
            this.cboHandAutoSelectTime.RectWidth = 1;
            this.cboHandAutoSelectTime.SelectedIndex = -1;
            this.cboHandAutoSelectTime.SelectedValue = "";
            this.cboHandAutoSelectTime.Size = new System.Drawing.Size(74, 30);
            this.cboHandAutoSelectTime.Source = null;
            this.cboHandAutoSelectTime.TabIndex = 61;
            this.cboHandAutoSelectTime.TextValue = "";
            this.cboHandAutoSelectTime.SelectedChangedEvent += new System.EventHandler(this.cboHandAutoSelectTime_SelectedChangedEvent);
            // 
            // lblHandAutoSelectTime
            // 
            this.lblHandAutoSelectTime.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblHandAutoSelectTime.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F);
            this.lblHandAutoSelectTime.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblHandAutoSelectTime.Location = new System.Drawing.Point(263, 0);
            this.lblHandAutoSelectTime.Name = "lblHandAutoSelectTime";
            this.lblHandAutoSelectTime.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblHandAutoSelectTime.Size = new System.Drawing.Size(57, 30);
            this.lblHandAutoSelectTime.TabIndex = 14;
            this.lblHandAutoSelectTime.Text = "随机，";
            this.lblHandAutoSelectTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chbHandAutoSelect
            // 
            this.chbHandAutoSelect.BackColor = System.Drawing.Color.Transparent;
            this.chbHandAutoSelect.Checked = true;
            this.chbHandAutoSelect.Dock = System.Windows.Forms.DockStyle.Left;
            this.chbHandAutoSelect.Location = new System.Drawing.Point(0, 0);
            this.chbHandAutoSelect.Name = "chbHandAutoSelect";
            this.chbHandAutoSelect.Padding = new System.Windows.Forms.Padding(1);
            this.chbHandAutoSelect.Size = new System.Drawing.Size(263, 30);
            this.chbHandAutoSelect.TabIndex = 49;
            this.chbHandAutoSelect.TextValue = "点击删除将自动打印";
            this.chbHandAutoSelect.CheckedChangeEvent += new System.EventHandler(this.chbHandAutoSelect_CheckedChangeEvent);
            // 
            // panelCarType
            // 
            this.panelCarType.Controls.Add(this.rdoCarType2);
            this.panelCarType.Controls.Add(this.rdoCarType1);
            this.panelCarType.Controls.Add(this.lblCarType);
            this.panelCarType.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelCarType.Location = new System.Drawing.Point(0, 390);
            this.panelCarType.Name = "panelCarType";
            this.panelCarType.Size = new System.Drawing.Size(671, 30);
            this.panelCarType.TabIndex = 43;
            // 
            // rdoCarType2
            // 
            this.rdoCarType2.Checked = false;
            this.rdoCarType2.GroupName = null;
            this.rdoCarType2.Location = new System.Drawing.Point(246, 3);
            this.rdoCarType2.Name = "rdoCarType2";
            this.rdoCarType2.Size = new System.Drawing.Size(125, 25);
            this.rdoCarType2.TabIndex = 44;
            this.rdoCarType2.TextValue = "保留两位小数";
            this.rdoCarType2.CheckedChanged += new System.EventHandler(this.rdoCarType2_CheckedChanged);
            // 
            // rdoCarType1
            // 
            this.rdoCarType1.Checked = true;
            this.rdoCarType1.GroupName = null;
            this.rdoCarType1.Location = new System.Drawing.Point(115, 3);
            this.rdoCarType1.Name = "rdoCarType1";
            this.rdoCarType1.Size = new System.Drawing.Size(125, 25);
            this.rdoCarType1.TabIndex = 43;
            this.rdoCarType1.TextValue = "类型一";
            this.rdoCarType1.CheckedChanged += new System.EventHandler(this.rdoCarType1_CheckedChanged);
            // 
            // lblCarType
            // 
            this.lblCarType.AutoSize = true;
            this.lblCarType.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F);
            this.lblCarType.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblCarType.Location = new System.Drawing.Point(3, 5);
            this.lblCarType.Name = "lblCarType";
            this.lblCarType.Size = new System.Drawing.Size(106, 21);
            this.lblCarType.TabIndex = 42;
            this.lblCarType.Text = "随机支付时间";
            // 
            // panelAutoAcceptWOrder
            // 
            this.panelAutoAcceptWOrder.Controls.Add(this.chbAutoAcceptWOrder);
            this.panelAutoAcceptWOrder.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelAutoAcceptWOrder.Location = new System.Drawing.Point(0, 360);
            this.panelAutoAcceptWOrder.Name = "panelAutoAcceptWOrder";
            this.panelAutoAcceptWOrder.Size = new System.Drawing.Size(671, 30);
            this.panelAutoAcceptWOrder.TabIndex = 59;
            // 
            // chbAutoAcceptWOrder
            // 
            this.chbAutoAcceptWOrder.BackColor = System.Drawing.Color.Transparent;
            this.chbAutoAcceptWOrder.Checked = true;
            this.chbAutoAcceptWOrder.Dock = System.Windows.Forms.DockStyle.Left;
            this.chbAutoAcceptWOrder.Location = new System.Drawing.Point(0, 0);
            this.chbAutoAcceptWOrder.Name = "chbAutoAcceptWOrder";
            this.chbAutoAcceptWOrder.Padding = new System.Windows.Forms.Padding(1);
            this.chbAutoAcceptWOrder.Size = new System.Drawing.Size(455, 30);
            this.chbAutoAcceptWOrder.TabIndex = 50;
            this.chbAutoAcceptWOrder.TextValue = "是否启动自动接单";
            this.chbAutoAcceptWOrder.CheckedChangeEvent += new System.EventHandler(this.chbAutoAcceptWOrder_CheckedChanged);
            // 
            // panelShiftToLogin
            // 
            this.panelShiftToLogin.Controls.Add(this.chbShiftToLogin);
            this.panelShiftToLogin.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelShiftToLogin.Location = new System.Drawing.Point(0, 330);
            this.panelShiftToLogin.Name = "panelShiftToLogin";
            this.panelShiftToLogin.Size = new System.Drawing.Size(671, 30);
            this.panelShiftToLogin.TabIndex = 58;
            // 
            // chbShiftToLogin
            // 
            this.chbShiftToLogin.BackColor = System.Drawing.Color.Transparent;
            this.chbShiftToLogin.Checked = true;
            this.chbShiftToLogin.Dock = System.Windows.Forms.DockStyle.Left;
            this.chbShiftToLogin.Location = new System.Drawing.Point(0, 0);
            this.chbShiftToLogin.Name = "chbShiftToLogin";
            this.chbShiftToLogin.Padding = new System.Windows.Forms.Padding(1);
            this.chbShiftToLogin.Size = new System.Drawing.Size(213, 30);
            this.chbShiftToLogin.TabIndex = 49;
            this.chbShiftToLogin.TextValue = "交班后返回登录";
            this.chbShiftToLogin.CheckedChangeEvent += new System.EventHandler(this.chbShiftToLogin_CheckedChanged);
            // 
            // panelShiftClearHang
            // 
            this.panelShiftClearHang.Controls.Add(this.chbShiftClearHang);
            this.panelShiftClearHang.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelShiftClearHang.Location = new System.Drawing.Point(0, 300);
            this.panelShiftClearHang.Name = "panelShiftClearHang";
            this.panelShiftClearHang.Size = new System.Drawing.Size(671, 30);
            this.panelShiftClearHang.TabIndex = 57;
            // 
            // chbShiftClearHang
            // 
            this.chbShiftClearHang.BackColor = System.Drawing.Color.Transparent;
            this.chbShiftClearHang.Checked = true;
            this.chbShiftClearHang.Dock = System.Windows.Forms.DockStyle.Left;
            this.chbShiftClearHang.Location = new System.Drawing.Point(0, 0);
            this.chbShiftClearHang.Name = "chbShiftClearHang";
            this.chbShiftClearHang.Padding = new System.Windows.Forms.Padding(1);
            this.chbShiftClearHang.Size = new System.Drawing.Size(213, 30);
            this.chbShiftClearHang.TabIndex = 48;
            this.chbShiftClearHang.TextValue = "是否清厅打印";
            this.chbShiftClearHang.CheckedChangeEvent += new System.EventHandler(this.chbShiftClearHang_CheckedChanged);
            // 
            // panelPayedClose
            // 
            this.panelPayedClose.Controls.Add(this.cboPayedCloseTime);
            this.panelPayedClose.Controls.Add(this.lblPayedCloseTime);
            this.panelPayedClose.Controls.Add(this.chbPayedClose);
            this.panelPayedClose.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelPayedClose.Location = new System.Drawing.Point(0, 270);
            this.panelPayedClose.Name = "panelPayedClose";
            this.panelPayedClose.Size = new System.Drawing.Size(671, 30);
            this.panelPayedClose.TabIndex = 39;
            // 
            // cboPayedCloseTime
            // 
            this.cboPayedCloseTime.BackColor = System.Drawing.Color.Transparent;
            this.cboPayedCloseTime.BackColorExt = System.Drawing.Color.FromArgb(240, 240, 241);
            this.cboPayedCloseTime.BoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPayedCloseTime.ConerRadius = 5;
            this.cboPayedCloseTime.DropPanelHeight = -1;
            this.cboPayedCloseTime.FillColor = System.Drawing.Color.FromArgb(240, 240, 241);
            this.cboPayedCloseTime.Font = new System.Drawing.Font("Microsoft YaHei UI", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cboPayedCloseTime.IsRadius = true;
            this.cboPayedCloseTime.IsShowRect = true;
            this.cboPayedCloseTime.ItemWidth = 70;
            this.cboPayedCloseTime.Location = new System.Drawing.Point(282, 0);
            this.cboPayedCloseTime.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cboPayedCloseTime.Name = "cboPayedCloseTime";
            this.cboPayedCloseTime.RectColor = System.Drawing.Color.FromArgb(240, 240, 241);
            this.cboPayedCloseTime.RectWidth = 1;
            this.cboPayedCloseTime.SelectedIndex = -1;
            this.cboPayedCloseTime.SelectedValue = "";
            this.cboPayedCloseTime.Size = new System.Drawing.Size(74, 30);
            this.cboPayedCloseTime.Source = null;
            this.cboPayedCloseTime.TabIndex = 61;
            this.cboPayedCloseTime.TextValue = "";
            this.cboPayedCloseTime.SelectedChangedEvent += new System.EventHandler(this.cboPayedCloseTime_SelectedChangedEvent);
            // 
            // lblPayedCloseTime
            // 
            this.lblPayedCloseTime.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblPayedCloseTime.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F);
            this.lblPayedCloseTime.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblPayedCloseTime.Location = new System.Drawing.Point(233, 0);
            this.lblPayedCloseTime.Name = "lblPayedCloseTime";
            this.lblPayedCloseTime.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblPayedCloseTime.Size = new System.Drawing.Size(199, 30);
            this.lblPayedCloseTime.TabIndex = 14;
            this.lblPayedCloseTime.Text = "关闭时间";
            this.lblPayedCloseTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chbPayedClose
            // 
            this.chbPayedClose.BackColor = System.Drawing.Color.Transparent;
            this.chbPayedClose.Checked = true;
            this.chbPayedClose.Dock = System.Windows.Forms.DockStyle.Left;
            this.chbPayedClose.Location = new System.Drawing.Point(0, 0);
            this.chbPayedClose.Name = "chbPayedClose";
            this.chbPayedClose.Padding = new System.Windows.Forms.Padding(1);
            this.chbPayedClose.Size = new System.Drawing.Size(233, 30);
            this.chbPayedClose.TabIndex = 49;
            this.chbPayedClose.TextValue = "结账后自动关闭";
            this.chbPayedClose.CheckedChangeEvent += new System.EventHandler(this.chbPayedClose_CheckedChanged);
            // 
            // panelPrintPayOne
            // 
            this.panelPrintPayOne.Controls.Add(this.chbPrintPayOne);
            this.panelPrintPayOne.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelPrintPayOne.Location = new System.Drawing.Point(0, 240);
            this.panelPrintPayOne.Name = "panelPrintPayOne";
            this.panelPrintPayOne.Size = new System.Drawing.Size(671, 30);
            this.panelPrintPayOne.TabIndex = 56;
            // 
            // chbPrintPayOne
            // 
            this.chbPrintPayOne.BackColor = System.Drawing.Color.Transparent;
            this.chbPrintPayOne.Checked = true;
            this.chbPrintPayOne.Dock = System.Windows.Forms.DockStyle.Left;
            this.chbPrintPayOne.Location = new System.Drawing.Point(0, 0);
            this.chbPrintPayOne.Name = "chbPrintPayOne";
            this.chbPrintPayOne.Padding = new System.Windows.Forms.Padding(1);
            this.chbPrintPayOne.Size = new System.Drawing.Size(233, 30);
            this.chbPrintPayOne.TabIndex = 47;
            this.chbPrintPayOne.TextValue = "结账后打印（好哒VIP）";
            this.chbPrintPayOne.CheckedChangeEvent += new System.EventHandler(this.chbPrintPayOne_CheckedChanged);
            // 
            // panelPlayOrderAudio
            // 
            this.panelPlayOrderAudio.Controls.Add(this.chbPlayOrderAudio);
            this.panelPlayOrderAudio.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelPlayOrderAudio.Location = new System.Drawing.Point(0, 210);
            this.panelPlayOrderAudio.Name = "panelPlayOrderAudio";
            this.panelPlayOrderAudio.Size = new System.Drawing.Size(671, 30);
            this.panelPlayOrderAudio.TabIndex = 55;
            // 
            // chbPlayOrderAudio
            // 
            this.chbPlayOrderAudio.BackColor = System.Drawing.Color.Transparent;
            this.chbPlayOrderAudio.Checked = true;
            this.chbPlayOrderAudio.Dock = System.Windows.Forms.DockStyle.Left;
            this.chbPlayOrderAudio.Location = new System.Drawing.Point(0, 0);
            this.chbPlayOrderAudio.Name = "chbPlayOrderAudio";
            this.chbPlayOrderAudio.Padding = new System.Windows.Forms.Padding(1);
            this.chbPlayOrderAudio.Size = new System.Drawing.Size(233, 30);
            this.chbPlayOrderAudio.TabIndex = 46;
            this.chbPlayOrderAudio.TextValue = "新订单播放提示音";
            this.chbPlayOrderAudio.CheckedChangeEvent += new System.EventHandler(this.chbPlayOrderAudio_CheckedChanged);
            // 
            // panelAutoDownNullGoods
            // 
            this.panelAutoDownNullGoods.Controls.Add(this.chbAutoDownNullGoods);
            this.panelAutoDownNullGoods.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelAutoDownNullGoods.Location = new System.Drawing.Point(0, 180);
            this.panelAutoDownNullGoods.Name = "panelAutoDownNullGoods";
            this.panelAutoDownNullGoods.Size = new System.Drawing.Size(671, 30);
            this.panelAutoDownNullGoods.TabIndex = 60;
            // 
            // chbAutoDownNullGoods
            // 
            this.chbAutoDownNullGoods.BackColor = System.Drawing.Color.Transparent;
            this.chbAutoDownNullGoods.Checked = true;
            this.chbAutoDownNullGoods.Dock = System.Windows.Forms.DockStyle.Left;
            this.chbAutoDownNullGoods.Location = new System.Drawing.Point(0, 0);
            this.chbAutoDownNullGoods.Name = "chbAutoDownNullGoods";
            this.chbAutoDownNullGoods.Padding = new System.Windows.Forms.Padding(30, 1, 1, 1);
            this.chbAutoDownNullGoods.Size = new System.Drawing.Size(432, 30);
            this.chbAutoDownNullGoods.TabIndex = 47;
            this.chbAutoDownNullGoods.TextValue = "自动接单后滚动新订单";
            this.chbAutoDownNullGoods.CheckedChangeEvent += new System.EventHandler(this.chbAutoDownNullGoods_CheckedChanged);
            // 
            // panelAutoDownScale
            // 
            this.panelAutoDownScale.Controls.Add(this.chbAutoDownScale);
            this.panelAutoDownScale.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelAutoDownScale.Location = new System.Drawing.Point(0, 150);
            this.panelAutoDownScale.Name = "panelAutoDownScale";
            this.panelAutoDownScale.Size = new System.Drawing.Size(671, 30);
            this.panelAutoDownScale.TabIndex = 38;
            // 
            // chbAutoDownScale
            // 
            this.chbAutoDownScale.BackColor = System.Drawing.Color.Transparent;
            this.chbAutoDownScale.Checked = true;
            this.chbAutoDownScale.Dock = System.Windows.Forms.DockStyle.Left;
            this.chbAutoDownScale.Location = new System.Drawing.Point(0, 0);
            this.chbAutoDownScale.Name = "chbAutoDownScale";
            this.chbAutoDownScale.Padding = new System.Windows.Forms.Padding(1);
            this.chbAutoDownScale.Size = new System.Drawing.Size(401, 30);
            this.chbAutoDownScale.TabIndex = 46;
            this.chbAutoDownScale.TextValue = "自动缩小菜品名称（不能自动缩小菜单上的菜品名称）";
            this.chbAutoDownScale.CheckedChangeEvent += new System.EventHandler(this.chbAutoDownScale_CheckedChanged);
            // 
            // panelUsePrinter
            // 
            this.panelUsePrinter.Controls.Add(this.chbUsePrinter);
            this.panelUsePrinter.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelUsePrinter.Location = new System.Drawing.Point(0, 120);
            this.panelUsePrinter.Name = "panelUsePrinter";
            this.panelUsePrinter.Size = new System.Drawing.Size(671, 30);
            this.panelUsePrinter.TabIndex = 54;
            // 
            // chbUsePrinter
            // 
            this.chbUsePrinter.BackColor = System.Drawing.Color.Transparent;
            this.chbUsePrinter.Checked = true;
            this.chbUsePrinter.Dock = System.Windows.Forms.DockStyle.Left;
            this.chbUsePrinter.Location = new System.Drawing.Point(0, 0);
            this.chbUsePrinter.Name = "chbUsePrinter";
            this.chbUsePrinter.Padding = new System.Windows.Forms.Padding(1);
            this.chbUsePrinter.Size = new System.Drawing.Size(455, 30);
            this.chbUsePrinter.TabIndex = 45;
            this.chbUsePrinter.TextValue = "启用打印机";
            this.chbUsePrinter.CheckedChangeEvent += new System.EventHandler(this.chbUsePrinter_CheckedChanged);
            // 
            // panelStandbyMoney
            // 
            this.panelStandbyMoney.Controls.Add(this.chbStandbyMoney);
            this.panelStandbyMoney.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelStandbyMoney.Location = new System.Drawing.Point(0, 90);
            this.panelStandbyMoney.Name = "panelStandbyMoney";
            this.panelStandbyMoney.Size = new System.Drawing.Size(671, 30);
            this.panelStandbyMoney.TabIndex = 53;
            // 
            // chbStandbyMoney
            // 
            this.chbStandbyMoney.BackColor = System.Drawing.Color.Transparent;
            this.chbStandbyMoney.Checked = true;
            this.chbStandbyMoney.Dock = System.Windows.Forms.DockStyle.Left;
            this.chbStandbyMoney.Location = new System.Drawing.Point(0, 0);
            this.chbStandbyMoney.Name = "chbStandbyMoney";
            this.chbStandbyMoney.Padding = new System.Windows.Forms.Padding(1);
            this.chbStandbyMoney.Size = new System.Drawing.Size(138, 30);
            this.chbStandbyMoney.TabIndex = 44;
            this.chbStandbyMoney.TextValue = "待机金额";
            this.chbStandbyMoney.CheckedChangeEvent += new System.EventHandler(this.chbStandbyMoney_CheckedChanged);
            // 
            // panelAutoClearDataTime
            // 
            this.panelAutoClearDataTime.Controls.Add(this.cboAutoClearDataTime);
            this.panelAutoClearDataTime.Controls.Add(this.lblAutoClearDataTime);
            this.panelAutoClearDataTime.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelAutoClearDataTime.Location = new System.Drawing.Point(0, 60);
            this.panelAutoClearDataTime.Name = "panelAutoClearDataTime";
            this.panelAutoClearDataTime.Size = new System.Drawing.Size(671, 30);
            this.panelAutoClearDataTime.TabIndex = 37;
            // 
            // cboAutoClearDataTime
            // 
            this.cboAutoClearDataTime.BackColor = System.Drawing.Color.Transparent;
            this.cboAutoClearDataTime.BackColorExt = System.Drawing.Color.FromArgb(240, 240, 240);
            this.cboAutoClearDataTime.BoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAutoClearDataTime.ConerRadius = 5;
            this.cboAutoClearDataTime.DropPanelHeight = -1;
            this.cboAutoClearDataTime.FillColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.cboAutoClearDataTime.Font = new System.Drawing.Font("Microsoft YaHei UI", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cboAutoClearDataTime.IsRadius = true;
            this.cboAutoClearDataTime.IsShowRect = true;
            this.cboAutoClearDataTime.ItemWidth = 70;
            this.cboAutoClearDataTime.Location = new System.Drawing.Point(81, 0);
            this.cboAutoClearDataTime.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cboAutoClearDataTime.Name = "cboAutoClearDataTime";
            this.cboAutoClearDataTime.RectColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.cboAutoClearDataTime.RectWidth = 1;
            this.cboAutoClearDataTime.SelectedIndex = -1;
            this.cboAutoClearDataTime.SelectedValue = "";
            this.cboAutoClearDataTime.Size = new System.Drawing.Size(91, 30);
            this.cboAutoClearDataTime.Source = null;
            this.cboAutoClearDataTime.TabIndex = 51;
            this.cboAutoClearDataTime.TextValue = "";
            this.cboAutoClearDataTime.SelectedChangedEvent += new System.EventHandler(this.cboAutoClearDataTime_SelectedChangedEvent);
            // 
            // lblAutoClearDataTime
            // 
            this.lblAutoClearDataTime.AutoSize = true;
            this.lblAutoClearDataTime.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblAutoClearDataTime.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F);
            this.lblAutoClearDataTime.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblAutoClearDataTime.Location = new System.Drawing.Point(0, 0);
            this.lblAutoClearDataTime.Name = "lblAutoClearDataTime";
            this.lblAutoClearDataTime.Padding = new System.Windows.Forms.Padding(3);
            this.lblAutoClearDataTime.Size = new System.Drawing.Size(286, 27);
            this.lblAutoClearDataTime.TabIndex = 14;
            this.lblAutoClearDataTime.Text = "价格最小单位";
            // 
            // panelAutoCheckTime
            // 
            this.panelAutoCheckTime.Controls.Add(this.chbAutoCheckTime);
            this.panelAutoCheckTime.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelAutoCheckTime.Location = new System.Drawing.Point(0, 30);
            this.panelAutoCheckTime.Name = "panelAutoCheckTime";
            this.panelAutoCheckTime.Size = new System.Drawing.Size(671, 30);
            this.panelAutoCheckTime.TabIndex = 52;
            // 
            // chbAutoCheckTime
            // 
            this.chbAutoCheckTime.BackColor = System.Drawing.Color.Transparent;
            this.chbAutoCheckTime.Checked = true;
            this.chbAutoCheckTime.Dock = System.Windows.Forms.DockStyle.Left;
            this.chbAutoCheckTime.Location = new System.Drawing.Point(0, 0);
            this.chbAutoCheckTime.Name = "chbAutoCheckTime";
            this.chbAutoCheckTime.Padding = new System.Windows.Forms.Padding(1);
            this.chbAutoCheckTime.Size = new System.Drawing.Size(254, 30);
            this.chbAutoCheckTime.TabIndex = 37;
            this.chbAutoCheckTime.TextValue = "下单后自动打印";
            this.chbAutoCheckTime.CheckedChangeEvent += new System.EventHandler(this.chbAutoCheckTime_CheckedChanged);
            // 
            // panelAutoRunSystem
            // 
            this.panelAutoRunSystem.Controls.Add(this.chbAutoRunSystem);
            this.panelAutoRunSystem.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelAutoRunSystem.Location = new System.Drawing.Point(0, 0);
            this.panelAutoRunSystem.Name = "panelAutoRunSystem";
            this.panelAutoRunSystem.Size = new System.Drawing.Size(671, 30);
            this.panelAutoRunSystem.TabIndex = 51;
            // 
            // chbAutoRunSystem
            // 
            this.chbAutoRunSystem.BackColor = System.Drawing.Color.Transparent;
            this.chbAutoRunSystem.Checked = true;
            this.chbAutoRunSystem.Dock = System.Windows.Forms.DockStyle.Left;
            this.chbAutoRunSystem.Location = new System.Drawing.Point(0, 0);
            this.chbAutoRunSystem.Name = "chbAutoRunSystem";
            this.chbAutoRunSystem.Padding = new System.Windows.Forms.Padding(1);
            this.chbAutoRunSystem.Size = new System.Drawing.Size(138, 30);
            this.chbAutoRunSystem.TabIndex = 1;
            this.chbAutoRunSystem.TextValue = "开机自动运行";
            this.chbAutoRunSystem.CheckedChangeEvent += new System.EventHandler(this.chbAutoRunSystem_CheckedChanged);
            // 
            // panelCheckPayTime
            // 
            this.panelCheckPayTime.Controls.Add(this.cboCheckPayTime);
            this.panelCheckPayTime.Controls.Add(this.lblCheckPayTime);
            this.panelCheckPayTime.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelCheckPayTime.Location = new System.Drawing.Point(0, 450);
            this.panelCheckPayTime.Name = "panelCheckPayTime";
            this.panelCheckPayTime.Size = new System.Drawing.Size(671, 30);
            this.panelCheckPayTime.TabIndex = 63;
            // 
            // cboCheckPayTime
            // 
            this.cboCheckPayTime.BackColor = System.Drawing.Color.Transparent;
            this.cboCheckPayTime.BackColorExt = System.Drawing.Color.FromArgb(240, 240, 241);
            this.cboCheckPayTime.BoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCheckPayTime.ConerRadius = 5;
            this.cboCheckPayTime.DropPanelHeight = -1;
            this.cboCheckPayTime.FillColor = System.Drawing.Color.FromArgb(240, 240, 241);
            this.cboCheckPayTime.Font = new System.Drawing.Font("Microsoft YaHei UI", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cboCheckPayTime.IsRadius = true;
            this.cboCheckPayTime.IsShowRect = true;
            this.cboCheckPayTime.ItemWidth = 70;
            this.cboCheckPayTime.Location = new System.Drawing.Point(230, 0);
            this.cboCheckPayTime.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cboCheckPayTime.Name = "cboCheckPayTime";
            this.cboCheckPayTime.RectColor = System.Drawing.Color.FromArgb(240, 240, 241);
            this.cboCheckPayTime.RectWidth = 1;
            this.cboCheckPayTime.SelectedIndex = -1;
            this.cboCheckPayTime.SelectedValue = "";
            this.cboCheckPayTime.Size = new System.Drawing.Size(86, 30);
            this.cboCheckPayTime.Source = null;
            this.cboCheckPayTime.TabIndex = 61;
            this.cboCheckPayTime.TextValue = "";
            this.cboCheckPayTime.SelectedChangedEvent += new System.EventHandler(this.chbCheckPayTime_SelectedChangedEvent);
            // 
            // lblCheckPayTime
            // 
            this.lblCheckPayTime.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblCheckPayTime.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F);
            this.lblCheckPayTime.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblCheckPayTime.Location = new System.Drawing.Point(0, 0);
            this.lblCheckPayTime.Name = "lblCheckPayTime";
            this.lblCheckPayTime.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblCheckPayTime.Size = new System.Drawing.Size(230, 30);
            this.lblCheckPayTime.TabIndex = 14;
            this.lblCheckPayTime.Text = "开卡小票";
            this.lblCheckPayTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UCOperation
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panelContent);
            this.Name = "UCOperation";
            this.Size = new System.Drawing.Size(671, 646);
            this.Load += new System.EventHandler(this.UCOperation_Load);
            this.panelContent.ResumeLayout(false);
            this.panelImportGoods.ResumeLayout(false);
            this.panelHandAutoSelect.ResumeLayout(false);
            this.panelCarType.ResumeLayout(false);
            this.panelCarType.PerformLayout();
            this.panelAutoAcceptWOrder.ResumeLayout(false);
            this.panelShiftToLogin.ResumeLayout(false);
            this.panelShiftClearHang.ResumeLayout(false);
            this.panelPayedClose.ResumeLayout(false);
            this.panelPrintPayOne.ResumeLayout(false);
            this.panelPlayOrderAudio.ResumeLayout(false);
            this.panelAutoDownNullGoods.ResumeLayout(false);
            this.panelAutoDownScale.ResumeLayout(false);
            this.panelUsePrinter.ResumeLayout(false);
            this.panelStandbyMoney.ResumeLayout(false);
            this.panelAutoClearDataTime.ResumeLayout(false);
            this.panelAutoClearDataTime.PerformLayout();
            this.panelAutoCheckTime.ResumeLayout(false);
            this.panelAutoRunSystem.ResumeLayout(false);
            this.panelCheckPayTime.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
