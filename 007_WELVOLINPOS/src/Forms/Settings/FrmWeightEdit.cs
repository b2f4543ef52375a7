/*
 * Creates or edits one weight-scale record in a dialog. The constructor stores an optional entity,
 * and the Load handler fills the brand list from the brand enum's descriptions. When an entity was
 * passed, Load also copies its fields into the inputs. On confirm, DoEnter checks the inputs in
 * order and stops at the first failure. It then inserts a new record or updates the passed one,
 * logs the saved entity as JSON under the logged-in user, and closes with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using WELVOLIN.Bll;
using WELVOLIN.Utils;
using WELVOLIN.Utils.ID;
using WELVOLIN.Common;
using WELVOLIN.Common.Loger;
using WELVOLIN.Common.WeightScale;
using WELVOLIN.Controls.Controls;
using WELVOLIN.Controls.Forms;
using WELVOLIN.Models;

namespace WELVOLIN.POS.Forms.Settings
{
    public class FrmWeightEdit : FrmWithOKCancel1
    {
        /// <summary>
        /// Null means add mode; otherwise this is the caller's entity, which is changed in place
        /// and passed to Update on save.
        /// </summary>
        private WELVOLIN_WeightScale _weightScale;
        /// <summary>
        /// Data-access object shared by the insert and update paths in DoEnter.
        /// </summary>
        private BaseBll<WELVOLIN_WeightScale> _weightScaleBll = new BaseBll<WELVOLIN_WeightScale>();

        private IContainer components = null;
        private UCTextBoxEx txtName;
        private Label lblName;
        private UCTextBoxEx txtPort;
        private Label lblPort;
        private UCTextBoxEx txtIP;
        private Label lblIP;
        private Label lblBrand;
        private UCTextBoxEx txtSn;
        private Label lblSn;
        private Label lblHotKeyCountTip;
        private Label lblHotKeySizeTip;
        private UCTextBoxEx txtHotKeyCount;
        private Label lblHotKeyCount;
        private UCTextBoxEx txtHotKeySize;
        private Label lblHotKeySize;
        private UCComboBox cmbBrand;

        /// <summary>
        /// Leaving the argument out, or passing null, opens the form for adding a new scale.
        /// </summary>
        public FrmWeightEdit(WELVOLIN_WeightScale entity = null)
        {
            _weightScale = entity;
            InitializeComponent();
        }

        private void FrmWeightEdit_Load(object sender, EventArgs e)
        {
            // The brand list is filled before the edit branch assigns SelectedValue, so the stored
            // brand has items to match against.
            var description = ClassHelper.GetDescription<BarCodeWeightScaleBrand>();
            var sources = new List<KeyValuePair<string, string>>();
            for (int i = 0; i < description.Count; i++)
            {
                sources.Add(new KeyValuePair<string, string>(description[i].Key, description[i].Value));
            }
            cmbBrand.Source = sources;

            // In add mode the inputs keep their designer defaults, such as port "4001" and number
            // "1".
            if (_weightScale == null)
            {
                Title = "新增电子秤";
                return;
            }
            Title = "编辑电子秤";
            txtIP.InputText = _weightScale.WeightScaleIP;
            txtPort.InputText = _weightScale.WeightScalePort.ToString();
            txtName.InputText = _weightScale.WeightScaleName;
            cmbBrand.SelectedValue = _weightScale.WeightScaleBrand;
            txtSn.InputText = _weightScale.DepartmentID;
            txtHotKeySize.InputText = _weightScale.HotKeySize;
            txtHotKeyCount.InputText = _weightScale.HotKeyCount;
        }

        protected override void DoEnter()
        {
            // Each failed check shows a tip and returns without saving. Focus goes to the wrapper
            // control and then to its inner text box, so the caret lands in the field to correct.
            if (string.IsNullOrEmpty(txtName.InputText))
            {
                FrmTips.ShowTipsInfo(this, "请输入名称。");
                ActiveControl = txtName;
                ActiveControl = txtName.txtInput;
                return;
            }
            if (string.IsNullOrEmpty(txtIP.InputText))
            {
                FrmTips.ShowTipsInfo(this, "请输入电子秤IP。");
                ActiveControl = txtIP;
                ActiveControl = txtIP.txtInput;
                return;
            }
            if (!Regex.IsMatch(txtIP.InputText, @"^((25[0-5]|2[0-4][0-9]|1[0-9][0-9]|[1-9]?[0-9])\.){3}(25[0-5]|2[0-4][0-9]|1[0-9][0-9]|[1-9]?[0-9])$"))
            {
                FrmTips.ShowTipsInfo(this, "请输入正确的电子秤IP。");
                ActiveControl = txtIP;
                ActiveControl = txtIP.txtInput;
                return;
            }
            if (string.IsNullOrEmpty(txtPort.InputText))
            {
                FrmTips.ShowTipsInfo(this, "请输入电子秤端口、");
                ActiveControl = txtPort;
                ActiveControl = txtPort.txtInput;
                return;
            }
            if (!Regex.IsMatch(txtSn.InputText, @"^(([0-9])|([0-9][0-9])|([0-9][0-9][0-9])|([0-9][0-9][0-9][0-9])|([0-5][0-5][0-3][0-5][0-3]))$"))
            {
                FrmTips.ShowTipsInfo(this, "请输入正确的电子秤端口、");
                ActiveControl = txtSn;
                ActiveControl = txtSn.txtInput;
                return;
            }
            // Both hot-key fields are optional: empty text passes, and any other text must be
            // digits only.
            if (!string.IsNullOrEmpty(txtHotKeySize.InputText) && !Regex.IsMatch(txtHotKeySize.InputText, @"^\d+$"))
            {
                FrmTips.ShowTipsInfo(this, "请输入热密码、");
                ActiveControl = txtHotKeySize;
                ActiveControl = txtHotKeySize.txtInput;
                return;
            }
            if (!string.IsNullOrEmpty(txtHotKeyCount.InputText) && !Regex.IsMatch(txtHotKeyCount.InputText, @"^\d+$"))
            {
                FrmTips.ShowTipsInfo(this, "请输入条码配置数量位数、");
                ActiveControl = txtHotKeyCount;
                ActiveControl = txtHotKeyCount.txtInput;
                return;
            }

            ExcuteResultMsg<bool> res;
            if (_weightScale == null)
            {
                var weightScale = new WELVOLIN_WeightScale();
                // The new record's ID is the next value from IdWorker, stored as a string.
                weightScale.ID = IdWorker.Instance.nextId().ToString();
                weightScale.WeightScaleIP = txtIP.InputText;
                weightScale.WeightScalePort = txtPort.InputText.ToInt();
                weightScale.WeightScaleName = txtName.InputText;
                weightScale.WeightScaleBrand = cmbBrand.SelectedValue.ToString();
                weightScale.DepartmentID = txtSn.InputText;
                weightScale.HotKeySize = txtHotKeySize.InputText;
                weightScale.HotKeyCount = txtHotKeyCount.InputText;

                // On failure the error message is shown and the dialog stays open for another try;
                // nothing is logged.
                res = _weightScaleBll.Insert(weightScale);
                if (res.Code != ResultCode.Success)
                {
                    FrmTips.ShowTipsError(this, "保存失败：" + res.ErrorMsg);
                    return;
                }
                LogFactory.DBLoger.Write("秤称模块/新增电子秤:" + Json.ToJson(weightScale), "POS系统",
                    WELVOLIN.POS.Helpers.Common.LoginUser.UseName);
            }
            else
            {
                // All field changes are made between BeginRecord and EndRecord, and only then is
                // the entity passed to Update; new assignments belong inside this pair.
                _weightScale.BeginRecord();
                _weightScale.WeightScaleIP = txtIP.InputText;
                _weightScale.WeightScalePort = txtPort.InputText.ToInt();
                _weightScale.WeightScaleName = txtName.InputText;
                _weightScale.WeightScaleBrand = cmbBrand.SelectedValue.ToString();
                _weightScale.DepartmentID = txtSn.InputText;
                _weightScale.HotKeySize = txtHotKeySize.InputText;
                _weightScale.HotKeyCount = txtHotKeyCount.InputText;
                _weightScale.EndRecord();

                // If Update fails, the in-memory entity already holds the edited values even
                // though they were not saved.
                res = _weightScaleBll.Update(_weightScale);
                if (res.Code != ResultCode.Success)
                {
                    FrmTips.ShowTipsError(this, "保存失败：" + res.ErrorMsg);
                    return;
                }
                LogFactory.DBLoger.Write("秤称模块/修改电子秤:" + Json.ToJson(_weightScale), "POS系统",
                    WELVOLIN.POS.Helpers.Common.LoginUser.UseName);
            }

            // Reached only after a successful insert or update, so the caller can treat OK as
            // "saved".
            DialogResult = DialogResult.OK;
            Close();

        }

        /// <summary>
        /// 选择电子秤品牌
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Fills a default port only when the port is empty or still "4001", so a custom port
            // is kept. For example, with port "4001", choosing an AnYuan brand sets "5001".
            // Switching back to DaHua with "5001" leaves it unchanged, because "5001" is neither
            // empty nor "4001".
            var brand = cmbBrand.SelectedValue.ToStringExt();
            if (brand.StartsWith("DaHua") && (txtPort.InputText == "4001" || string.IsNullOrEmpty(txtPort.InputText)))
            {
                txtPort.InputText = "4001";
            }
            else if (brand.StartsWith("AnYuan") && (txtPort.InputText == "4001" || string.IsNullOrEmpty(txtPort.InputText)))
            {
                txtPort.InputText = "5001";
            }
        }

        /// <summary>
        /// Releases the designer's component container before the base form's resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the events. The IP box accepts only digits and dots while
        /// typing, and the number box has a maximum value of 99. The brand combo's
        /// SelectedChangedEvent drives the port defaulting, and Load populates the form.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmWeightEdit));
            this.lblName = new Label();
            this.txtName = new UCTextBoxEx();
            this.lblIP = new Label();
            this.txtIP = new UCTextBoxEx();
            this.lblPort = new Label();
            this.txtPort = new UCTextBoxEx();
            this.lblBrand = new Label();
            this.lblSn = new Label();
            this.txtSn = new UCTextBoxEx();
            this.lblHotKeySize = new Label();
            this.txtHotKeySize = new UCTextBoxEx();
            this.lblHotKeyCount = new Label();
            this.txtHotKeyCount = new UCTextBoxEx();
            this.lblHotKeySizeTip = new Label();
            this.lblHotKeyCountTip = new Label();
            this.cmbBrand = new UCComboBox();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.cmbBrand);
            this.panel3.Controls.Add(this.lblHotKeyCountTip);
            this.panel3.Controls.Add(this.lblHotKeySizeTip);
            this.panel3.Controls.Add(this.txtSn);
            this.panel3.Controls.Add(this.txtPort);
            this.panel3.Controls.Add(this.lblSn);
            this.panel3.Controls.Add(this.lblBrand);
            this.panel3.Controls.Add(this.lblPort);
            this.panel3.Controls.Add(this.txtHotKeyCount);
            this.panel3.Controls.Add(this.lblHotKeyCount);
            this.panel3.Controls.Add(this.txtHotKeySize);
            this.panel3.Controls.Add(this.lblHotKeySize);
            this.panel3.Controls.Add(this.txtIP);
            this.panel3.Controls.Add(this.lblIP);
            this.panel3.Controls.Add(this.txtName);
            this.panel3.Controls.Add(this.lblName);
            this.panel3.Size = new Size(554, 335);
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Font = new Font("微软雅黑", 12F);
            this.lblName.Location = new Point(30, 30);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(58, 21);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "名称：";
            // 
            // txtName
            // 
            this.txtName.BackColor = Color.Transparent;
            this.txtName.ConerRadius = 5;
            this.txtName.Cursor = Cursors.IBeam;
            this.txtName.DecLength = 2;
            this.txtName.FillColor = Color.White;
            this.txtName.Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txtName.InputText = "";
            this.txtName.InputType = TextInputType.NotControl;
            this.txtName.IsFocusColor = true;
            this.txtName.IsRadius = true;
            this.txtName.IsShowClearBtn = true;
            this.txtName.IsShowKeyboard = true;
            this.txtName.IsShowRect = true;
            this.txtName.IsShowSearchBtn = false;
            this.txtName.KeyBoardType = KeyBoardType.UCKeyBorderAll_EN;
            this.txtName.Location = new Point(96, 21);
            this.txtName.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtName.MaxValue = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.txtName.MinValue = new decimal(new int[] { 1000000, 0, 0, -2147483648 });
            this.txtName.Name = "txtName";
            this.txtName.Padding = new System.Windows.Forms.Padding(5);
            this.txtName.PromptColor = Color.Gray;
            this.txtName.PromptFont = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txtName.PromptText = "";
            this.txtName.RectColor = Color.FromArgb(220, 220, 220);
            this.txtName.RectWidth = 1;
            this.txtName.RegexPattern = "";
            this.txtName.Size = new Size(202, 42);
            this.txtName.TabIndex = 1;
            // 
            // lblIP
            // 
            this.lblIP.AutoSize = true;
            this.lblIP.Font = new Font("微软雅黑", 12F);
            this.lblIP.Location = new Point(47, 82);
            this.lblIP.Name = "lblIP";
            this.lblIP.Size = new Size(41, 21);
            this.lblIP.TabIndex = 0;
            this.lblIP.Text = "IP：";
            // 
            // txtIP
            // 
            this.txtIP.BackColor = Color.Transparent;
            this.txtIP.ConerRadius = 5;
            this.txtIP.Cursor = Cursors.IBeam;
            this.txtIP.DecLength = 2;
            this.txtIP.FillColor = Color.White;
            this.txtIP.Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txtIP.InputText = "";
            this.txtIP.InputType = TextInputType.Regex;
            this.txtIP.IsFocusColor = true;
            this.txtIP.IsRadius = true;
            this.txtIP.IsShowClearBtn = true;
            this.txtIP.IsShowKeyboard = true;
            this.txtIP.IsShowRect = true;
            this.txtIP.IsShowSearchBtn = false;
            this.txtIP.KeyBoardType = KeyBoardType.UCKeyBorderNum;
            this.txtIP.Location = new Point(96, 73);
            this.txtIP.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtIP.MaxValue = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.txtIP.MinValue = new decimal(new int[] { 1000000, 0, 0, -2147483648 });
            this.txtIP.Name = "txtIP";
            this.txtIP.Padding = new System.Windows.Forms.Padding(5);
            this.txtIP.PromptColor = Color.Gray;
            this.txtIP.PromptFont = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txtIP.PromptText = "";
            this.txtIP.RectColor = Color.FromArgb(220, 220, 220);
            this.txtIP.RectWidth = 1;
            this.txtIP.RegexPattern = @"^[0-9.]*$";
            this.txtIP.Size = new Size(202, 42);
            this.txtIP.TabIndex = 2;
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Font = new Font("微软雅黑", 12F);
            this.lblPort.Location = new Point(320, 82);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new Size(74, 21);
            this.lblPort.TabIndex = 0;
            this.lblPort.Text = "端口：";
            // 
            // txtPort
            // 
            this.txtPort.BackColor = Color.Transparent;
            this.txtPort.ConerRadius = 5;
            this.txtPort.Cursor = Cursors.IBeam;
            this.txtPort.DecLength = 2;
            this.txtPort.FillColor = Color.White;
            this.txtPort.Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txtPort.InputText = "4001";
            this.txtPort.InputType = TextInputType.Integer;
            this.txtPort.IsFocusColor = true;
            this.txtPort.IsRadius = true;
            this.txtPort.IsShowClearBtn = true;
            this.txtPort.IsShowKeyboard = true;
            this.txtPort.IsShowRect = true;
            this.txtPort.IsShowSearchBtn = false;
            this.txtPort.KeyBoardType = KeyBoardType.UCKeyBorderNum;
            this.txtPort.Location = new Point(401, 73);
            this.txtPort.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtPort.MaxValue = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.txtPort.MinValue = new decimal(new int[] { 1000000, 0, 0, -2147483648 });
            this.txtPort.Name = "txtPort";
            this.txtPort.Padding = new System.Windows.Forms.Padding(5);
            this.txtPort.PromptColor = Color.Gray;
            this.txtPort.PromptFont = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txtPort.PromptText = "";
            this.txtPort.RectColor = Color.FromArgb(220, 220, 220);
            this.txtPort.RectWidth = 1;
            this.txtPort.RegexPattern = "";
            this.txtPort.Size = new Size(140, 42);
            this.txtPort.TabIndex = 3;
            // 
            // lblBrand
            // 
            this.lblBrand.AutoSize = true;
            this.lblBrand.Font = new Font("微软雅黑", 12F);
            this.lblBrand.Location = new Point(29, 129);
            this.lblBrand.Name = "lblBrand";
            this.lblBrand.Size = new Size(58, 21);
            this.lblBrand.TabIndex = 0;
            this.lblBrand.Text = "品牌：";
            // 
            // lblSn
            // 
            this.lblSn.AutoSize = true;
            this.lblSn.Font = new Font("微软雅黑", 12F);
            this.lblSn.Location = new Point(320, 30);
            this.lblSn.Name = "lblSn";
            this.lblSn.Size = new Size(74, 21);
            this.lblSn.TabIndex = 0;
            this.lblSn.Text = "秤号：";
            // 
            // txtSn
            // 
            this.txtSn.BackColor = Color.Transparent;
            this.txtSn.ConerRadius = 5;
            this.txtSn.Cursor = Cursors.IBeam;
            this.txtSn.DecLength = 2;
            this.txtSn.FillColor = Color.White;
            this.txtSn.Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txtSn.InputText = "1";
            this.txtSn.InputType = TextInputType.Integer;
            this.txtSn.IsFocusColor = true;
            this.txtSn.IsRadius = true;
            this.txtSn.IsShowClearBtn = true;
            this.txtSn.IsShowKeyboard = true;
            this.txtSn.IsShowRect = true;
            this.txtSn.IsShowSearchBtn = false;
            this.txtSn.KeyBoardType = KeyBoardType.UCKeyBorderHand;
            this.txtSn.Location = new Point(401, 21);
            this.txtSn.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtSn.MaxValue = new decimal(new int[] { 99, 0, 0, 0 });
            this.txtSn.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtSn.Name = "txtSn";
            this.txtSn.Padding = new System.Windows.Forms.Padding(5);
            this.txtSn.PromptColor = Color.Gray;
            this.txtSn.PromptFont = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txtSn.PromptText = "";
            this.txtSn.RectColor = Color.FromArgb(220, 220, 220);
            this.txtSn.RectWidth = 1;
            this.txtSn.RegexPattern = "";
            this.txtSn.Size = new Size(140, 42);
            this.txtSn.TabIndex = 3;
            // 
            // lblHotKeySize
            // 
            this.lblHotKeySize.AutoSize = true;
            this.lblHotKeySize.Font = new Font("微软雅黑", 12F);
            this.lblHotKeySize.Location = new Point(25, 185);
            this.lblHotKeySize.Name = "lblHotKeySize";
            this.lblHotKeySize.Size = new Size(110, 21);
            this.lblHotKeySize.TabIndex = 0;
            this.lblHotKeySize.Text = "热键大小：";
            // 
            // txtHotKeySize
            // 
            this.txtHotKeySize.BackColor = Color.Transparent;
            this.txtHotKeySize.ConerRadius = 5;
            this.txtHotKeySize.Cursor = Cursors.IBeam;
            this.txtHotKeySize.DecLength = 2;
            this.txtHotKeySize.FillColor = Color.White;
            this.txtHotKeySize.Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txtHotKeySize.InputText = "";
            this.txtHotKeySize.InputType = TextInputType.Regex;
            this.txtHotKeySize.IsFocusColor = true;
            this.txtHotKeySize.IsRadius = true;
            this.txtHotKeySize.IsShowClearBtn = true;
            this.txtHotKeySize.IsShowKeyboard = true;
            this.txtHotKeySize.IsShowRect = true;
            this.txtHotKeySize.IsShowSearchBtn = false;
            this.txtHotKeySize.KeyBoardType = KeyBoardType.UCKeyBorderNum;
            this.txtHotKeySize.Location = new Point(142, 175);
            this.txtHotKeySize.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtHotKeySize.MaxValue = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.txtHotKeySize.MinValue = new decimal(new int[] { 1000000, 0, 0, -2147483648 });
            this.txtHotKeySize.Name = "txtHotKeySize";
            this.txtHotKeySize.Padding = new System.Windows.Forms.Padding(5);
            this.txtHotKeySize.PromptColor = Color.Gray;
            this.txtHotKeySize.PromptFont = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txtHotKeySize.PromptText = "";
            this.txtHotKeySize.RectColor = Color.FromArgb(220, 220, 220);
            this.txtHotKeySize.RectWidth = 1;
            this.txtHotKeySize.RegexPattern = @"^\d*$";
            this.txtHotKeySize.Size = new Size(399, 42);
            this.txtHotKeySize.TabIndex = 2;
            // 
            // lblHotKeyCount
            // 
            this.lblHotKeyCount.AutoSize = true;
            this.lblHotKeyCount.Font = new Font("微软雅黑", 12F);
            this.lblHotKeyCount.Location = new Point(26, 255);
            this.lblHotKeyCount.Name = "lblHotKeyCount";
            this.lblHotKeyCount.Size = new Size(110, 21);
            this.lblHotKeyCount.TabIndex = 0;
            this.lblHotKeyCount.Text = "热键数量：";
            // 
            // txtHotKeyCount
            // 
            this.txtHotKeyCount.BackColor = Color.Transparent;
            this.txtHotKeyCount.ConerRadius = 5;
            this.txtHotKeyCount.Cursor = Cursors.IBeam;
            this.txtHotKeyCount.DecLength = 2;
            this.txtHotKeyCount.FillColor = Color.White;
            this.txtHotKeyCount.Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txtHotKeyCount.InputText = "";
            this.txtHotKeyCount.InputType = TextInputType.Regex;
            this.txtHotKeyCount.IsFocusColor = true;
            this.txtHotKeyCount.IsRadius = true;
            this.txtHotKeyCount.IsShowClearBtn = true;
            this.txtHotKeyCount.IsShowKeyboard = true;
            this.txtHotKeyCount.IsShowRect = true;
            this.txtHotKeyCount.IsShowSearchBtn = false;
            this.txtHotKeyCount.KeyBoardType = KeyBoardType.UCKeyBorderNum;
            this.txtHotKeyCount.Location = new Point(142, 250);
            this.txtHotKeyCount.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtHotKeyCount.MaxValue = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.txtHotKeyCount.MinValue = new decimal(new int[] { 1000000, 0, 0, -2147483648 });
            this.txtHotKeyCount.Name = "txtHotKeyCount";
            this.txtHotKeyCount.Padding = new System.Windows.Forms.Padding(5);
            this.txtHotKeyCount.PromptColor = Color.Gray;
            this.txtHotKeyCount.PromptFont = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txtHotKeyCount.PromptText = "";
            this.txtHotKeyCount.RectColor = Color.FromArgb(220, 220, 220);
            this.txtHotKeyCount.RectWidth = 1;
            this.txtHotKeyCount.RegexPattern = @"^\d*$";
            this.txtHotKeyCount.Size = new Size(399, 42);
            this.txtHotKeyCount.TabIndex = 2;
            // 
            // lblHotKeySizeTip
            // 
            this.lblHotKeySizeTip.AutoSize = true;
            this.lblHotKeySizeTip.ForeColor = Color.FromArgb(255, 85, 51);
            this.lblHotKeySizeTip.Location = new Point(31, 228);
            this.lblHotKeySizeTip.Name = "lblHotKeySizeTip";
            this.lblHotKeySizeTip.Size = new Size(242, 17);
            this.lblHotKeySizeTip.TabIndex = 5;
            this.lblHotKeySizeTip.Text = "*热键大小需与电子秤条码配置一致";
            // 
            // lblHotKeyCountTip
            // 
            this.lblHotKeyCountTip.AutoSize = true;
            this.lblHotKeyCountTip.ForeColor = Color.FromArgb(255, 85, 51);
            this.lblHotKeyCountTip.Location = new Point(31, 298);
            this.lblHotKeyCountTip.Name = "lblHotKeyCountTip";
            this.lblHotKeyCountTip.Size = new Size(230, 17);
            this.lblHotKeyCountTip.TabIndex = 5;
            this.lblHotKeyCountTip.Text = "*热键数量需与电子秤条码配置一致";
            // 
            // cmbBrand
            // 
            this.cmbBrand.BackColor = Color.Transparent;
            this.cmbBrand.BackColorExt = Color.FromArgb(240, 240, 240);
            this.cmbBrand.BoxStyle = ComboBoxStyle.DropDownList;
            this.cmbBrand.ConerRadius = 5;
            this.cmbBrand.DropPanelHeight = 400;
            this.cmbBrand.FillColor = Color.FromArgb(240, 240, 240);
            this.cmbBrand.Font = new Font("微软雅黑", 12F);
            this.cmbBrand.IsRadius = true;
            this.cmbBrand.IsShowRect = true;
            this.cmbBrand.ItemWidth = 250;
            this.cmbBrand.Location = new Point(96, 127);
            this.cmbBrand.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cmbBrand.Name = "cmbBrand";
            this.cmbBrand.RectColor = Color.FromArgb(240, 240, 240);
            this.cmbBrand.RectWidth = 1;
            this.cmbBrand.SelectedIndex = -1;
            this.cmbBrand.SelectedValue = "";
            this.cmbBrand.Size = new Size(445, 32);
            this.cmbBrand.Source = null;
            this.cmbBrand.TabIndex = 6;
            this.cmbBrand.TextValue = null;
            this.cmbBrand.SelectedChangedEvent += new EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // FrmWeightEdit
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(554, 459);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmWeightEdit";
            this.Text = "FrmWeightEdit";
            this.Title = "新增电子秤";
            this.Load += new EventHandler(this.FrmWeightEdit_Load);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
