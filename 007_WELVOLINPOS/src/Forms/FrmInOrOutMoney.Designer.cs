using WELVOLIN.Controls.Controls;

namespace WELVOLIN.POS.Forms
{
    partial class FrmInOrOutMoney
    {
        /// <summary>
        /// 设计器必需的变量
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为true；否则为false</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法，不要使用代码编辑器修改此方法的内容
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmInOrOutMoney));
            panel2 = new System.Windows.Forms.Panel();
            panel3 = new System.Windows.Forms.Panel();
            btnPrintList = new UCBtnExt();
            panel5 = new System.Windows.Forms.Panel();
            ucSplitLine_V1 = new UCSplitLine_V();
            btnOut = new UCBtnExt();
            panel6 = new System.Windows.Forms.Panel();
            ucSplitLine_V2 = new UCSplitLine_V();
            btnIn = new UCBtnExt();
            panel7 = new System.Windows.Forms.Panel();
            ucSplitLine_V3 = new UCSplitLine_V();
            btnCancel = new UCBtnExt();
            ucSplitLine_H1 = new UCSplitLine_H();
            panel1 = new System.Windows.Forms.Panel();
            panel4 = new System.Windows.Forms.Panel();
            dataGridView2 = new System.Windows.Forms.DataGridView();
            KindID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn2_Copy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            txtRemark = new UCTextBoxEx();
            label5 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            txtInput = new UCTextBoxEx();
            panel2.SuspendLayout();
            panel3.SuspendLayout();
            panel5.SuspendLayout();
            panel6.SuspendLayout();
            panel7.SuspendLayout();
            panel1.SuspendLayout();
            panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridView2).BeginInit();
            SuspendLayout();
            // 
            // panel2
            // 
            panel2.Controls.Add(panel3);
            panel2.Controls.Add(ucSplitLine_H1);
            panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            panel2.Location = new System.Drawing.Point(0, 421);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(602, 64);
            panel2.TabIndex = 6;
            // 
            // panel3
            // 
            panel3.Controls.Add(btnPrintList);
            panel3.Controls.Add(panel5);
            panel3.Controls.Add(btnOut);
            panel3.Controls.Add(panel6);
            panel3.Controls.Add(btnIn);
            panel3.Controls.Add(panel7);
            panel3.Controls.Add(btnCancel);
            panel3.Dock = System.Windows.Forms.DockStyle.Right;
            panel3.Location = new System.Drawing.Point(161, 1);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(441, 63);
            panel3.TabIndex = 0;
            // 
            // btnPrintList
            // 
            btnPrintList.BackColor = System.Drawing.Color.Transparent;
            btnPrintList.BtnBackColor = System.Drawing.Color.Transparent;
            btnPrintList.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btnPrintList.BtnForeColor = System.Drawing.Color.FromArgb(255, 77, 59);
            btnPrintList.BtnText = "打印列表";
            btnPrintList.ConerRadius = 5;
            btnPrintList.Cursor = System.Windows.Forms.Cursors.Hand;
            btnPrintList.Dock = System.Windows.Forms.DockStyle.Right;
            btnPrintList.FillColor = System.Drawing.Color.White;
            btnPrintList.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            btnPrintList.IsRadius = false;
            btnPrintList.IsShowRect = false;
            btnPrintList.IsShowTips = false;
            btnPrintList.Location = new System.Drawing.Point(21, 0);
            btnPrintList.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            btnPrintList.Name = "btnPrintList";
            btnPrintList.RectColor = System.Drawing.Color.FromArgb(247, 247, 247);
            btnPrintList.RectWidth = 1;
            btnPrintList.Size = new System.Drawing.Size(117, 63);
            btnPrintList.TabIndex = 6;
            btnPrintList.TabStop = false;
            btnPrintList.TipsText = "";
            btnPrintList.BtnClick += new System.EventHandler(btnPrintList_BtnClick);
            // 
            // panel5
            // 
            panel5.Controls.Add(ucSplitLine_V1);
            panel5.Dock = System.Windows.Forms.DockStyle.Right;
            panel5.Location = new System.Drawing.Point(138, 0);
            panel5.Name = "panel5";
            panel5.Padding = new System.Windows.Forms.Padding(0, 15, 0, 15);
            panel5.Size = new System.Drawing.Size(1, 63);
            panel5.TabIndex = 15;
            // 
            // ucSplitLine_V1
            // 
            ucSplitLine_V1.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            ucSplitLine_V1.Dock = System.Windows.Forms.DockStyle.Right;
            ucSplitLine_V1.Location = new System.Drawing.Point(0, 15);
            ucSplitLine_V1.Name = "ucSplitLine_V1";
            ucSplitLine_V1.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            ucSplitLine_V1.Size = new System.Drawing.Size(1, 33);
            ucSplitLine_V1.TabIndex = 2;
            ucSplitLine_V1.TabStop = false;
            // 
            // btnOut
            // 
            btnOut.BackColor = System.Drawing.Color.Transparent;
            btnOut.BtnBackColor = System.Drawing.Color.Transparent;
            btnOut.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btnOut.BtnForeColor = System.Drawing.Color.FromArgb(255, 77, 59);
            btnOut.BtnText = "出款";
            btnOut.ConerRadius = 5;
            btnOut.Cursor = System.Windows.Forms.Cursors.Hand;
            btnOut.Dock = System.Windows.Forms.DockStyle.Right;
            btnOut.FillColor = System.Drawing.Color.White;
            btnOut.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            btnOut.IsRadius = false;
            btnOut.IsShowRect = false;
            btnOut.IsShowTips = false;
            btnOut.Location = new System.Drawing.Point(139, 0);
            btnOut.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            btnOut.Name = "btnOut";
            btnOut.RectColor = System.Drawing.Color.FromArgb(247, 247, 247);
            btnOut.RectWidth = 1;
            btnOut.Size = new System.Drawing.Size(100, 63);
            btnOut.TabIndex = 4;
            btnOut.TabStop = false;
            btnOut.TipsText = "";
            btnOut.BtnClick += new System.EventHandler(btnOut_BtnClick);
            // 
            // panel6
            // 
            panel6.Controls.Add(ucSplitLine_V2);
            panel6.Dock = System.Windows.Forms.DockStyle.Right;
            panel6.Location = new System.Drawing.Point(239, 0);
            panel6.Name = "panel6";
            panel6.Padding = new System.Windows.Forms.Padding(0, 15, 0, 15);
            panel6.Size = new System.Drawing.Size(1, 63);
            panel6.TabIndex = 14;
            // 
            // ucSplitLine_V2
            // 
            ucSplitLine_V2.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            ucSplitLine_V2.Dock = System.Windows.Forms.DockStyle.Right;
            ucSplitLine_V2.Location = new System.Drawing.Point(0, 15);
            ucSplitLine_V2.Name = "ucSplitLine_V2";
            ucSplitLine_V2.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            ucSplitLine_V2.Size = new System.Drawing.Size(1, 33);
            ucSplitLine_V2.TabIndex = 2;
            ucSplitLine_V2.TabStop = false;
            // 
            // btnIn
            // 
            btnIn.BackColor = System.Drawing.Color.Transparent;
            btnIn.BtnBackColor = System.Drawing.Color.Transparent;
            btnIn.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btnIn.BtnForeColor = System.Drawing.Color.FromArgb(255, 77, 59);
            btnIn.BtnText = "入款";
            btnIn.ConerRadius = 5;
            btnIn.Cursor = System.Windows.Forms.Cursors.Hand;
            btnIn.Dock = System.Windows.Forms.DockStyle.Right;
            btnIn.FillColor = System.Drawing.Color.White;
            btnIn.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            btnIn.IsRadius = false;
            btnIn.IsShowRect = false;
            btnIn.IsShowTips = false;
            btnIn.Location = new System.Drawing.Point(240, 0);
            btnIn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            btnIn.Name = "btnIn";
            btnIn.RectColor = System.Drawing.Color.FromArgb(247, 247, 247);
            btnIn.RectWidth = 1;
            btnIn.Size = new System.Drawing.Size(100, 63);
            btnIn.TabIndex = 0;
            btnIn.TabStop = false;
            btnIn.TipsText = "";
            btnIn.BtnClick += new System.EventHandler(btnIn_BtnClick);
            // 
            // panel7
            // 
            panel7.Controls.Add(ucSplitLine_V3);
            panel7.Dock = System.Windows.Forms.DockStyle.Right;
            panel7.Location = new System.Drawing.Point(340, 0);
            panel7.Name = "panel7";
            panel7.Padding = new System.Windows.Forms.Padding(0, 15, 0, 15);
            panel7.Size = new System.Drawing.Size(1, 63);
            panel7.TabIndex = 13;
            // 
            // ucSplitLine_V3
            // 
            ucSplitLine_V3.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            ucSplitLine_V3.Dock = System.Windows.Forms.DockStyle.Right;
            ucSplitLine_V3.Location = new System.Drawing.Point(0, 15);
            ucSplitLine_V3.Name = "ucSplitLine_V3";
            ucSplitLine_V3.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            ucSplitLine_V3.Size = new System.Drawing.Size(1, 33);
            ucSplitLine_V3.TabIndex = 2;
            ucSplitLine_V3.TabStop = false;
            // 
            // btnCancel
            // 
            btnCancel.BackColor = System.Drawing.Color.Transparent;
            btnCancel.BtnBackColor = System.Drawing.Color.Transparent;
            btnCancel.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btnCancel.BtnForeColor = System.Drawing.Color.FromArgb(73, 119, 232);
            btnCancel.BtnText = "取消";
            btnCancel.ConerRadius = 5;
            btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
            btnCancel.FillColor = System.Drawing.Color.White;
            btnCancel.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            btnCancel.IsRadius = false;
            btnCancel.IsShowRect = false;
            btnCancel.IsShowTips = false;
            btnCancel.Location = new System.Drawing.Point(341, 0);
            btnCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            btnCancel.Name = "btnCancel";
            btnCancel.RectColor = System.Drawing.Color.FromArgb(247, 247, 247);
            btnCancel.RectWidth = 1;
            btnCancel.Size = new System.Drawing.Size(100, 63);
            btnCancel.TabIndex = 1;
            btnCancel.TabStop = false;
            btnCancel.TipsText = "";
            btnCancel.BtnClick += new System.EventHandler(btnCancel_BtnClick);
            // 
            // ucSplitLine_H1
            // 
            ucSplitLine_H1.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            ucSplitLine_H1.Dock = System.Windows.Forms.DockStyle.Top;
            ucSplitLine_H1.Location = new System.Drawing.Point(0, 0);
            ucSplitLine_H1.Name = "ucSplitLine_H1";
            ucSplitLine_H1.Size = new System.Drawing.Size(602, 1);
            ucSplitLine_H1.TabIndex = 8;
            ucSplitLine_H1.TabStop = false;
            // 
            // panel1
            // 
            panel1.BackColor = System.Drawing.Color.White;
            panel1.Controls.Add(panel4);
            panel1.Controls.Add(txtRemark);
            panel1.Controls.Add(label5);
            panel1.Controls.Add(label1);
            panel1.Controls.Add(txtInput);
            panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            panel1.Location = new System.Drawing.Point(0, 61);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(602, 360);
            panel1.TabIndex = 7;
            // 
            // panel4
            // 
            panel4.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            panel4.Controls.Add(dataGridView2);
            panel4.Location = new System.Drawing.Point(3, 115);
            panel4.Name = "panel4";
            panel4.Size = new System.Drawing.Size(596, 242);
            panel4.TabIndex = 3;
            // 
            // dataGridView2
            // 
            dataGridView2.AllowUserToAddRows = false;
            dataGridView2.AllowUserToDeleteRows = false;
            dataGridView2.AllowUserToResizeColumns = false;
            dataGridView2.AllowUserToResizeRows = false;
            dataGridView2.BackgroundColor = System.Drawing.Color.White;
            dataGridView2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridView2.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            dataGridView2.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dataGridView2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            dataGridView2.ColumnHeadersHeight = 40;
            dataGridView2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            dataGridViewTextBoxColumn2_Copy,
            dataGridViewTextBoxColumn2,
            KindID,
            dataGridViewTextBoxColumn1,
            dataGridViewTextBoxColumn3});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(66, 66, 66);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            dataGridView2.DefaultCellStyle = dataGridViewCellStyle2;
            dataGridView2.Dock = System.Windows.Forms.DockStyle.Fill;
            dataGridView2.EnableHeadersVisualStyles = false;
            dataGridView2.GridColor = System.Drawing.Color.FromArgb(238, 238, 238);
            dataGridView2.Location = new System.Drawing.Point(0, 0);
            dataGridView2.MultiSelect = false;
            dataGridView2.Name = "dataGridView2";
            dataGridView2.ReadOnly = true;
            dataGridView2.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridView2.RowHeadersVisible = false;
            dataGridView2.RowHeadersWidth = 40;
            dataGridView2.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.White;
            dataGridView2.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.FromArgb(66, 66, 66);
            dataGridView2.RowTemplate.Height = 40;
            dataGridView2.RowTemplate.ReadOnly = true;
            dataGridView2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dataGridView2.Size = new System.Drawing.Size(596, 242);
            dataGridView2.TabIndex = 3;
            dataGridView2.TabStop = false;
            dataGridView2.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(dataGridView2_CellFormatting);
            // 
            // KindID
            // 
            KindID.DataPropertyName = "InOrOut";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            KindID.DefaultCellStyle = dataGridViewCellStyle3;
            KindID.HeaderText = "出入款";
            KindID.Name = "KindID";
            KindID.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            dataGridViewTextBoxColumn2.DataPropertyName = "ChangeTime";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle4;
            dataGridViewTextBoxColumn2.HeaderText = "时间";
            dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            dataGridViewTextBoxColumn2.ReadOnly = true;
            dataGridViewTextBoxColumn2.Width = 140;
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewTextBoxColumn1.DataPropertyName = "ChangeMoney";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle5;
            dataGridViewTextBoxColumn1.HeaderText = "金额";
            dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            dataGridViewTextBoxColumn1.ReadOnly = true;
            dataGridViewTextBoxColumn1.Width = 80;
            // 
            // dataGridViewTextBoxColumn2_Copy
            // 
            dataGridViewTextBoxColumn2_Copy.DataPropertyName = "UserName";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewTextBoxColumn2_Copy.DefaultCellStyle = dataGridViewCellStyle6;
            dataGridViewTextBoxColumn2_Copy.HeaderText = "操作员";
            dataGridViewTextBoxColumn2_Copy.Name = "dataGridViewTextBoxColumn2_Copy";
            dataGridViewTextBoxColumn2_Copy.ReadOnly = true;
            dataGridViewTextBoxColumn2_Copy.Width = 80;
            // 
            // dataGridViewTextBoxColumn3
            // 
            dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewTextBoxColumn3.DataPropertyName = "Remark";
            dataGridViewTextBoxColumn3.HeaderText = "备注";
            dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // txtRemark
            // 
            txtRemark.BackColor = System.Drawing.Color.Transparent;
            txtRemark.ConerRadius = 5;
            txtRemark.Cursor = System.Windows.Forms.Cursors.IBeam;
            txtRemark.DecLength = 2;
            txtRemark.FillColor = System.Drawing.Color.White;
            txtRemark.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            txtRemark.InputText = "";
            txtRemark.InputType = TextInputType.NotControl;
            txtRemark.IsFocusColor = true;
            txtRemark.IsRadius = true;
            txtRemark.IsShowClearBtn = true;
            txtRemark.IsShowKeyboard = true;
            txtRemark.IsShowRect = true;
            txtRemark.IsShowSearchBtn = false;
            txtRemark.Input_Type = KeyBoardType.UniversalChars;
            txtRemark.Location = new System.Drawing.Point(77, 62);
            txtRemark.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            txtRemark.MaxValue = 1000000M;
            txtRemark.MinValue = -1000000M;
            txtRemark.Name = "txtRemark";
            txtRemark.Padding = new System.Windows.Forms.Padding(5);
            txtRemark.PromptColor = System.Drawing.Color.Gray;
            txtRemark.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            txtRemark.PromptText = "";
            txtRemark.RectColor = System.Drawing.Color.FromArgb(220, 220, 220);
            txtRemark.RectWidth = 1;
            txtRemark.RegexPattern = "";
            txtRemark.Size = new System.Drawing.Size(512, 42);
            txtRemark.TabIndex = 2;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new System.Drawing.Font("微软雅黑", 12F);
            label5.Location = new System.Drawing.Point(12, 73);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(58, 21);
            label5.TabIndex = 1;
            label5.Text = "备注：";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("微软雅黑", 12F);
            label1.Location = new System.Drawing.Point(12, 22);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(58, 21);
            label1.TabIndex = 1;
            label1.Text = "金额：";
            // 
            // txtInput
            // 
            txtInput.BackColor = System.Drawing.Color.Transparent;
            txtInput.ConerRadius = 5;
            txtInput.Cursor = System.Windows.Forms.Cursors.IBeam;
            txtInput.DecLength = 2;
            txtInput.FillColor = System.Drawing.Color.White;
            txtInput.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            txtInput.InputText = "";
            txtInput.InputType = TextInputType.Number;
            txtInput.IsFocusColor = true;
            txtInput.IsRadius = true;
            txtInput.IsShowClearBtn = true;
            txtInput.IsShowKeyboard = true;
            txtInput.IsShowRect = true;
            txtInput.IsShowSearchBtn = false;
            txtInput.Input_Type = KeyBoardType.NumberPoint;
            txtInput.Location = new System.Drawing.Point(77, 11);
            txtInput.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            txtInput.MaxValue = 1000000M;
            txtInput.MinValue = -1000000M;
            txtInput.Name = "txtInput";
            txtInput.Padding = new System.Windows.Forms.Padding(5);
            txtInput.PromptColor = System.Drawing.Color.Gray;
            txtInput.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            txtInput.PromptText = "";
            txtInput.RectColor = System.Drawing.Color.FromArgb(220, 220, 220);
            txtInput.RectWidth = 1;
            txtInput.RegexPattern = "";
            txtInput.Size = new System.Drawing.Size(512, 42);
            txtInput.TabIndex = 0;
            // 
            // FrmInOrOutMoney
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            Size = new System.Drawing.Size(602, 485);
            Controls.Add(panel1);
            Controls.Add(panel2);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Name = "FrmInOrOutMoney";
            Text = "FrmInOrOutMoney";
            Title = "出入款";
            Load += FrmInOrOutMoney_Load;
            Controls.SetChildIndex(panel2, 0);
            Controls.SetChildIndex(panel1, 0);
            panel2.ResumeLayout(false);
            panel3.ResumeLayout(false);
            panel5.ResumeLayout(false);
            panel6.ResumeLayout(false);
            panel7.ResumeLayout(false);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dataGridView2).EndInit();
            ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private UCBtnExt btnPrintList;
        private System.Windows.Forms.Panel panel5;
        private UCSplitLine_V ucSplitLine_V1;
        private UCBtnExt btnOut;
        private System.Windows.Forms.Panel panel6;
        private UCSplitLine_V ucSplitLine_V2;
        private UCBtnExt btnIn;
        private System.Windows.Forms.Panel panel7;
        private UCSplitLine_V ucSplitLine_V3;
        private UCBtnExt btnCancel;
        private UCSplitLine_H ucSplitLine_H1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.DataGridView dataGridView2;
        private System.Windows.Forms.DataGridViewTextBoxColumn KindID;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2_Copy;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private UCTextBoxEx txtRemark;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label1;
        private UCTextBoxEx txtInput;
    }
}
