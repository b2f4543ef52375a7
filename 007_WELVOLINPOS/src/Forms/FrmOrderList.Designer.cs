using WELVOLIN.Controls.Controls;
namespace WELVOLIN.POS.Forms
{
    partial class FrmOrderList
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmOrderList));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.selectOrderList = new WELVOLIN.Controls.Controls.UCOrderList();
            this.m_DataGridViewSelectItem = new System.Windows.Forms.DataGridView();
            this.colhSrc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colhQTY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colhPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colhAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_TextTotal = new WELVOLIN.Controls.Controls.UCTextBoxEx();
            this.ucShowConverage = new WELVOLIN.Controls.Controls.UCTextBoxEx();
            this.m_iconClose = new WELVOLIN.Controls.Controls.UCBtnExt();
            this.ucBtnExt2 = new WELVOLIN.Controls.Controls.UCBtnExt();
            this.m_IconSearch = new WELVOLIN.Controls.Controls.UCBtnExt();
            this.btnSearch = new WELVOLIN.Controls.Controls.UCBtnExt();
            this.dDearchValueBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_DataGridViewSelectItem)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.selectOrderList);
            this.panel1.Controls.Add(this.m_DataGridViewSelectItem);
            this.panel1.Controls.Add(this.m_TextTotal);
            this.panel1.Controls.Add(this.ucShowConverage);
            this.panel1.Controls.Add(this.m_iconClose);
            this.panel1.Controls.Add(this.ucBtnExt2);
            this.panel1.Controls.Add(this.m_IconSearch);
            this.panel1.Controls.Add(this.btnSearch);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 60);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(1);
            this.panel1.Size = new System.Drawing.Size(386, 776);
            this.panel1.TabIndex = 27;
            // 
            // selectOrderList
            // 
            this.selectOrderList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.selectOrderList.DataNameWidth = 386;
            this.selectOrderList.Height = 600;
            this.selectOrderList.Location = new System.Drawing.Point(1, 1);
            this.selectOrderList.Name = "selectOrderList";
            this.selectOrderList.Size = new System.Drawing.Size(386, 600);
            this.selectOrderList.TabIndex = 28;
            // 
            // m_DataGridViewSelectItem
            // 
            this.m_DataGridViewSelectItem.AllowUserToAddRows = false;
            this.m_DataGridViewSelectItem.AllowUserToDeleteRows = false;
            this.m_DataGridViewSelectItem.AllowUserToResizeColumns = false;
            this.m_DataGridViewSelectItem.AllowUserToResizeRows = false;
            this.m_DataGridViewSelectItem.BackgroundColor = System.Drawing.Color.White;
            this.m_DataGridViewSelectItem.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_DataGridViewSelectItem.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.m_DataGridViewSelectItem.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.m_DataGridViewSelectItem.ColumnHeadersHeight = 40;
            this.m_DataGridViewSelectItem.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colhSrc,
            this.colhQTY,
            this.colhPrice,
            this.colhAmt});
            this.m_DataGridViewSelectItem.EnableHeadersVisualStyles = false;
            this.m_DataGridViewSelectItem.GridColor = System.Drawing.Color.White;
            this.m_DataGridViewSelectItem.Location = new System.Drawing.Point(1, 600);
            this.m_DataGridViewSelectItem.MultiSelect = false;
            this.m_DataGridViewSelectItem.Name = "m_DataGridViewSelectItem";
            this.m_DataGridViewSelectItem.ReadOnly = true;
            this.m_DataGridViewSelectItem.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.m_DataGridViewSelectItem.RowHeadersVisible = false;
            this.m_DataGridViewSelectItem.RowHeadersWidth = 80;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.NotSet;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_DataGridViewSelectItem.RowTemplate.DefaultCellStyle = dataGridViewCellStyle4;
            this.m_DataGridViewSelectItem.RowTemplate.Height = 36;
            this.m_DataGridViewSelectItem.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_DataGridViewSelectItem.Size = new System.Drawing.Size(386, 113);
            this.m_DataGridViewSelectItem.TabIndex = 23;
            this.m_DataGridViewSelectItem.Visible = false;
            // 
            // colhSrc
            // 
            this.colhSrc.DataPropertyName = "dish_name";
            this.colhSrc.HeaderText = "品  项";
            this.colhSrc.Name = "colhSrc";
            this.colhSrc.ReadOnly = true;
            this.colhSrc.Width = 140;
            // 
            // colhQTY
            // 
            this.colhQTY.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colhQTY.DataPropertyName = "amount";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.colhQTY.DefaultCellStyle = dataGridViewCellStyle1;
            this.colhQTY.HeaderText = "数量";
            this.colhQTY.Name = "colhQTY";
            this.colhQTY.ReadOnly = true;
            this.colhQTY.Width = 80;
            // 
            // colhPrice
            // 
            this.colhPrice.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colhPrice.DataPropertyName = "earch_price";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.colhPrice.DefaultCellStyle = dataGridViewCellStyle2;
            this.colhPrice.HeaderText = "单价";
            this.colhPrice.Name = "colhPrice";
            this.colhPrice.ReadOnly = true;
            this.colhPrice.Width = 105;
            // 
            // colhAmt
            // 
            this.colhAmt.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colhAmt.DataPropertyName = "sum_price";
            this.colhAmt.HeaderText = "小计";
            this.colhAmt.Name = "colhAmt";
            this.colhAmt.ReadOnly = true;
            this.colhAmt.Width = 60;
            // 
            // m_TextTotal
            // 
            this.m_TextTotal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_TextTotal.BackColor = System.Drawing.Color.Transparent;
            this.m_TextTotal.ConerRadius = 5;
            this.m_TextTotal.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.m_TextTotal.DecLength = 2;
            this.m_TextTotal.FillColor = System.Drawing.Color.White;
            this.m_TextTotal.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.m_TextTotal.InputText = "";
            this.m_TextTotal.InputType = WELVOLIN.Controls.Controls.TextInputType.Decmal;
            this.m_TextTotal.IsFocusColor = true;
            this.m_TextTotal.IsRadius = true;
            this.m_TextTotal.IsShowClearBtn = false;
            this.m_TextTotal.IsShowKeyboard = false;
            this.m_TextTotal.IsShowRect = true;
            this.m_TextTotal.IsShowSearchBtn = false;
            this.m_TextTotal.KeyBoardType = WELVOLIN.Controls.Controls.KeyBoardType.NumberForm;
            this.m_TextTotal.Location = new System.Drawing.Point(36, 718);
            this.m_TextTotal.Margin = new System.Windows.Forms.Padding(4);
            this.m_TextTotal.MaxValue = 999999D;
            this.m_TextTotal.MinValue = 0.01D;
            this.m_TextTotal.Name = "m_TextTotal";
            this.m_TextTotal.PromptColor = System.Drawing.Color.Gray;
            this.m_TextTotal.PromptFont = new System.Drawing.Font("微软雅黑", 9.75F);
            this.m_TextTotal.PromptText = "金额";
            this.m_TextTotal.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(213)))), ((int)(((byte)(243)))));
            this.m_TextTotal.RectWidth = 2;
            this.m_TextTotal.RegexPattern = ((string)(resources.GetObject("m_TextTotal.RegexPattern")));
            this.m_TextTotal.Size = new System.Drawing.Size(314, 44);
            this.m_TextTotal.TabIndex = 39;
            this.m_TextTotal.PromptTextChanged += new System.EventHandler(this.m_TextTotal_PromptTextChanged);
            // 
            // ucShowConverage
            // 
            this.ucShowConverage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ucShowConverage.BackColor = System.Drawing.Color.Transparent;
            this.ucShowConverage.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.ucShowConverage.DecLength = 2;
            this.ucShowConverage.FillColor = System.Drawing.Color.White;
            this.ucShowConverage.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.ucShowConverage.ForeColor = System.Drawing.Color.Transparent;
            this.ucShowConverage.InputText = "";
            this.ucShowConverage.InputType = WELVOLIN.Controls.Controls.TextInputType.Decmal;
            this.ucShowConverage.IsFocusColor = true;
            this.ucShowConverage.IsShowClearBtn = false;
            this.ucShowConverage.IsShowKeyboard = false;
            this.ucShowConverage.IsShowRect = true;
            this.ucShowConverage.IsShowSearchBtn = false;
            this.ucShowConverage.KeyBoardType = WELVOLIN.Controls.Controls.KeyBoardType.NumberForm;
            this.ucShowConverage.Location = new System.Drawing.Point(7, 7);
            this.ucShowConverage.Margin = new System.Windows.Forms.Padding(4);
            this.ucShowConverage.MaxValue = 999999D;
            this.ucShowConverage.MinValue = 0.01D;
            this.ucShowConverage.Name = "ucShowConverage";
            this.ucShowConverage.PromptColor = System.Drawing.Color.LightSkyBlue;
            this.ucShowConverage.PromptFont = new System.Drawing.Font("微软雅黑", 8.25F);
            this.ucShowConverage.PromptText = "";
            this.ucShowConverage.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(213)))), ((int)(((byte)(243)))));
            this.ucShowConverage.RectWidth = 1;
            this.ucShowConverage.RegexPattern = ((string)(resources.GetObject("ucShowConverage.RegexPattern")));
            this.ucShowConverage.Size = new System.Drawing.Size(374, 44);
            this.ucShowConverage.TabIndex = 38;
            // 
            // m_iconClose
            // 
            this.m_iconClose.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_iconClose.BackColor = System.Drawing.Color.Transparent;
            this.m_iconClose.BtnBackColor = System.Drawing.Color.SkyBlue;
            this.m_iconClose.BtnFont = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Bold);
            this.m_iconClose.BtnForeColor = System.Drawing.Color.White;
            this.m_iconClose.BtnText = "";
            this.m_iconClose.ConerRadius = 5;
            this.m_iconClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_iconClose.DataBindings.Add(new System.Windows.Forms.Binding("Tag", this.dDearchValueBindingSource, "search", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.m_iconClose.FillColor = System.Drawing.Color.Transparent;
            this.m_iconClose.Font = new System.Drawing.Font("微软雅黑", 15.75F);
            this.m_iconClose.IsRadius = true;
            this.m_iconClose.IsShowRect = false;
            this.m_iconClose.IsShowTips = false;
            this.m_iconClose.Location = new System.Drawing.Point(346, 719);
            this.m_iconClose.Margin = new System.Windows.Forms.Padding(4);
            this.m_iconClose.Name = "m_iconClose";
            this.m_iconClose.RectColor = System.Drawing.Color.Transparent;
            this.m_iconClose.RectWidth = 1;
            this.m_iconClose.Size = new System.Drawing.Size(33, 35);
            this.m_iconClose.TabIndex = 25;
            this.m_iconClose.TipsText = "";
            this.m_iconClose.BtnClick += new System.EventHandler(this.m_IconRight_BtnClick);
            // 
            // ucBtnExt2
            // 
            this.ucBtnExt2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ucBtnExt2.BackColor = System.Drawing.Color.Transparent;
            this.ucBtnExt2.BtnBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(149)))), ((int)(((byte)(220)))));
            this.ucBtnExt2.BtnFont = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold);
            this.ucBtnExt2.BtnForeColor = System.Drawing.Color.White;
            this.ucBtnExt2.BtnText = "确定";
            this.ucBtnExt2.ConerRadius = 5;
            this.ucBtnExt2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucBtnExt2.FillColor = System.Drawing.Color.Transparent;
            this.ucBtnExt2.Font = new System.Drawing.Font("微软雅黑", 15.75F);
            this.ucBtnExt2.IsRadius = true;
            this.ucBtnExt2.IsShowRect = false;
            this.ucBtnExt2.IsShowTips = false;
            this.ucBtnExt2.Location = new System.Drawing.Point(36, 750);
            this.ucBtnExt2.Margin = new System.Windows.Forms.Padding(4);
            this.ucBtnExt2.Name = "ucBtnExt2";
            this.ucBtnExt2.RectColor = System.Drawing.Color.Transparent;
            this.ucBtnExt2.RectWidth = 1;
            this.ucBtnExt2.Size = new System.Drawing.Size(314, 43);
            this.ucBtnExt2.TabIndex = 32;
            this.ucBtnExt2.TipsText = "";
            this.ucBtnExt2.BtnClick += new System.EventHandler(this.ucBtnExt2_BtnClick);
            // 
            // m_IconSearch
            // 
            this.m_IconSearch.BackColor = System.Drawing.Color.Transparent;
            this.m_IconSearch.BtnBackColor = System.Drawing.Color.SkyBlue;
            this.m_IconSearch.BtnFont = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Bold);
            this.m_IconSearch.BtnForeColor = System.Drawing.Color.White;
            this.m_IconSearch.BtnText = "";
            this.m_IconSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_IconSearch.FillColor = System.Drawing.Color.Transparent;
            this.m_IconSearch.Font = new System.Drawing.Font("微软雅黑", 15.75F);
            this.m_IconSearch.IsRadius = true;
            this.m_IconSearch.IsShowRect = false;
            this.m_IconSearch.IsShowTips = false;
            this.m_IconSearch.Location = new System.Drawing.Point(1569, 719);
            this.m_IconSearch.Margin = new System.Windows.Forms.Padding(0);
            this.m_IconSearch.Name = "m_IconSearch";
            this.m_IconSearch.RectColor = System.Drawing.Color.Transparent;
            this.m_IconSearch.RectWidth = 1;
            this.m_IconSearch.Size = new System.Drawing.Size(40, 35);
            this.m_IconSearch.TabIndex = 35;
            this.m_IconSearch.Visible = false;
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSearch.BackColor = System.Drawing.Color.Transparent;
            this.btnSearch.BtnBackColor = System.Drawing.Color.SkyBlue;
            this.btnSearch.BtnFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold);
            this.btnSearch.BtnForeColor = System.Drawing.Color.White;
            this.btnSearch.BtnText = "";
            this.btnSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSearch.FillColor = System.Drawing.Color.Transparent;
            this.btnSearch.Font = new System.Drawing.Font("微软雅黑", 15.75F);
            this.btnSearch.IsRadius = true;
            this.btnSearch.IsShowRect = false;
            this.btnSearch.IsShowTips = false;
            this.btnSearch.Location = new System.Drawing.Point(301, 719);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(4);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.RectColor = System.Drawing.Color.Transparent;
            this.btnSearch.RectWidth = 1;
            this.btnSearch.Size = new System.Drawing.Size(33, 35);
            this.btnSearch.TabIndex = 26;
            this.btnSearch.TipsText = "";
            this.btnSearch.BtnClick += new System.EventHandler(this.btnSearch_BtnClick);
            // 
            // dDearchValueBindingSource
            // 
            this.dDearchValueBindingSource.AllowNew = true;
            this.dDearchValueBindingSource.DataSource = typeof(WELVOLIN.DataAccess.Models.Tables.DDdearchvalue);
            // 
            // FrmOrderList
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(386, 836);
            this.Controls.Add(this.panel1);
            this.Name = "FrmOrderList";
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_DataGridViewSelectItem)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel panel1;
        private UCOrderList selectOrderList;
        private System.Windows.Forms.DataGridView m_DataGridViewSelectItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn colhSrc;
        private System.Windows.Forms.DataGridViewTextBoxColumn colhQTY;
        private System.Windows.Forms.DataGridViewTextBoxColumn colhPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn colhAmt;
        private UCBtnExt m_iconClose;
        private UCTextBoxEx m_TextTotal;
        private UCTextBoxEx ucShowConverage;
        private UCBtnExt ucBtnExt2;
        private UCBtnExt m_IconSearch;
        private System.Windows.Forms.BindingSource dDearchValueBindingSource;
        private UCBtnExt btnSearch;
    }
}
