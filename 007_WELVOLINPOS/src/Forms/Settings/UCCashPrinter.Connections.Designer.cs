using System.Windows.Forms;
using WELVOLIN.Controls.Controls;

namespace WELVOLIN.POS.Forms.Settings {
    partial class UCCashPrinter {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose( bool disposing ) {
            if( disposing && ( components != null ) ) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

		/// <summary> 
		/// 设计器支持所需的方法 - 不要
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent() {
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.chkCashMarked = new WELVOLIN.Controls.Controls.UCCheckBox();
			this.rb_para_1 = new WELVOLIN.Controls.Controls.UCRadioButton();
			this.rb_para_2 = new WELVOLIN.Controls.Controls.UCRadioButton();
			this.txtCashItemStartMark = new WELVOLIN.Controls.Controls.UCNumTextBox();
			this.txtCashNumberStartMark = new WELVOLIN.Controls.Controls.UCNumTextBox();
			this.txtCashPayStartMark = new WELVOLIN.Controls.Controls.UCNumTextBox();
			this.pnlMarked = new System.Windows.Forms.Panel();
			this.label6 = new System.Windows.Forms.Label();
			this.txtCashRandomMark = new System.Windows.Forms.TextBox();
			this.rbPreview = new WELVOLIN.Controls.Controls.UCRadioButton();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.lbel = new System.Windows.Forms.Label();
			this.cbbCashPrintBarCode = new WELVOLIN.Controls.Controls.UCComboBox();
			this.tableLayoutPanel1.SuspendLayout();
			this.pnlMarked.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tableLayoutPanel1.ColumnCount = 4;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tableLayoutPanel1.Controls.Add(this.lbel, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.cbbCashPrintBarCode, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.chkCashMarked, 2, 0);
			this.tableLayoutPanel1.Controls.Add(this.rb_para_1, 2, 0);
			this.tableLayoutPanel1.Controls.Add(this.rb_para_2, 3, 0);
			this.tableLayoutPanel1.Controls.Add(this.txtCashItemStartMark, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.txtCashNumberStartMark, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.txtCashPayStartMark, 2, 1);
			this.tableLayoutPanel1.Controls.Add(this.pnlMarked, 3, 1);
			this.tableLayoutPanel1.Controls.Add(this.rbPreview, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 3);
			this.tableLayoutPanel1.Location = new System.Drawing.Point(4, 4);
			this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 6;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.6667F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.6667F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.6667F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.6667F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.6667F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.6667F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(1006, 132);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// chkCashMarked
			// 
			this.chkCashMarked.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.chkCashMarked.BackColor = System.Drawing.Color.Transparent;
			this.chkCashMarked.CheckColor = System.Drawing.Color.MediumSeaGreen;
			this.chkCashMarked.Cursor = System.Windows.Forms.Cursors.Hand;
			this.chkCashMarked.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.chkCashMarked.GroupName = "chkCashMarked";
			this.chkCashMarked.GroupType = WELVOLIN.Controls.Base.CheckType.Box;
			this.chkCashMarked.GroupVal = "";
			this.chkCashMarked.Location = new System.Drawing.Point(508, 4);
			this.chkCashMarked.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.chkCashMarked.Name = "chkCashMarked";
			this.chkCashMarked.Size = new System.Drawing.Size(249, 18);
			this.chkCashMarked.TabIndex = 5;
			this.chkCashMarked.TextValue = "打印小票后启用随机暗标";
			// 
			// rb_para_1
			// 
			this.rb_para_1.GroupName = "post_templet";
			this.rb_para_1.Location = new System.Drawing.Point(508, 4);
			this.rb_para_1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.rb_para_1.Name = "rb_para_1";
			this.rb_para_1.Size = new System.Drawing.Size(133, 18);
			this.rb_para_1.TabIndex = 6;
			this.rb_para_1.TextValue = "commom_template";
			// 
			// rb_para_2
			// 
			this.rb_para_2.GroupName = "post_templet";
			this.rb_para_2.Location = new System.Drawing.Point(759, 4);
			this.rb_para_2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.rb_para_2.Name = "rb_para_2";
			this.rb_para_2.Size = new System.Drawing.Size(133, 18);
			this.rb_para_2.TabIndex = 7;
			this.rb_para_2.TextValue = "contactless_template";
			// 
			// txtCashItemStartMark
			// 
			this.txtCashItemStartMark.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.txtCashItemStartMark.DecLength = 0;
			this.txtCashItemStartMark.Font = new System.Drawing.Font("宋体", 9F);
			this.txtCashItemStartMark.InputType = WELVOLIN.Controls.Controls.TextInputType.Regular;
			this.txtCashItemStartMark.IsNumCanInput = true;
			this.txtCashItemStartMark.KeyBoardType = WELVOLIN.Controls.Controls.KeyBoardType.QwertyUpper;
			this.txtCashItemStartMark.Location = new System.Drawing.Point(4, 30);
			this.txtCashItemStartMark.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.txtCashItemStartMark.MaxValue = new decimal(new int[] {
            999,
            0,
            0,
            0});
			this.txtCashItemStartMark.MinValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
			this.txtCashItemStartMark.Name = "txtCashItemStartMark";
			this.txtCashItemStartMark.Size = new System.Drawing.Size(241, 21);
			this.txtCashItemStartMark.TabIndex = 42;
			// 
			// txtCashNumberStartMark
			// 
			this.txtCashNumberStartMark.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.txtCashNumberStartMark.DecLength = 0;
			this.txtCashNumberStartMark.Font = new System.Drawing.Font("宋体", 9F);
			this.txtCashNumberStartMark.InputType = WELVOLIN.Controls.Controls.TextInputType.Regular;
			this.txtCashNumberStartMark.IsNumCanInput = true;
			this.txtCashNumberStartMark.KeyBoardType = WELVOLIN.Controls.Controls.KeyBoardType.QwertyUpper;
			this.txtCashNumberStartMark.Location = new System.Drawing.Point(253, 30);
			this.txtCashNumberStartMark.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.txtCashNumberStartMark.MaxValue = new decimal(new int[] {
            999,
            0,
            0,
            0});
			this.txtCashNumberStartMark.MinValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
			this.txtCashNumberStartMark.Name = "txtCashNumberStartMark";
			this.txtCashNumberStartMark.Size = new System.Drawing.Size(241, 21);
			this.txtCashNumberStartMark.TabIndex = 43;
			// 
			// txtCashPayStartMark
			// 
			this.txtCashPayStartMark.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.txtCashPayStartMark.DecLength = 0;
			this.txtCashPayStartMark.Font = new System.Drawing.Font("宋体", 9F);
			this.txtCashPayStartMark.InputType = WELVOLIN.Controls.Controls.TextInputType.Regular;
			this.txtCashPayStartMark.IsNumCanInput = true;
			this.txtCashPayStartMark.KeyBoardType = WELVOLIN.Controls.Controls.KeyBoardType.QwertyUpper;
			this.txtCashPayStartMark.Location = new System.Drawing.Point(502, 30);
			this.txtCashPayStartMark.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.txtCashPayStartMark.MaxValue = new decimal(new int[] {
            999,
            0,
            0,
            0});
			this.txtCashPayStartMark.MinValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
			this.txtCashPayStartMark.Name = "txtCashPayStartMark";
			this.txtCashPayStartMark.Size = new System.Drawing.Size(241, 21);
			this.txtCashPayStartMark.TabIndex = 44;
			// 
			// pnlMarked
			// 
			this.pnlMarked.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.pnlMarked.Controls.Add(this.label6);
			this.pnlMarked.Controls.Add(this.txtCashRandomMark);
			this.pnlMarked.Location = new System.Drawing.Point(757, 4);
			this.pnlMarked.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.pnlMarked.Name = "pnlMarked";
			this.pnlMarked.Size = new System.Drawing.Size(245, 138);
			this.pnlMarked.TabIndex = 62;
			// 
			// label6
			// 
			this.label6.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label6.Location = new System.Drawing.Point(2, -3);
			this.label6.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(284, 33);
			this.label6.TabIndex = 4;
			this.label6.Text = "随机暗标:";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtCashRandomMark
			// 
			this.txtCashRandomMark.Location = new System.Drawing.Point(4, 30);
			this.txtCashRandomMark.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.txtCashRandomMark.Multiline = true;
			this.txtCashRandomMark.Name = "txtCashRandomMark";
			this.txtCashRandomMark.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtCashRandomMark.Size = new System.Drawing.Size(239, 148);
			this.txtCashRandomMark.TabIndex = 63;
			// 
			// rbPreview
			// 
			this.rbPreview.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.rbPreview.GroupName = "rbPrintPreview";
			this.rbPreview.Location = new System.Drawing.Point(4, 58);
			this.rbPreview.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.rbPreview.Name = "rbPreview";
			this.rbPreview.Size = new System.Drawing.Size(133, 18);
			this.rbPreview.TabIndex = 63;
			this.rbPreview.TextValue = "是否打印预览";
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
			this.tableLayoutPanel2.BackColor = System.Drawing.Color.Transparent;
			this.tableLayoutPanel2.ColumnCount = 2;
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 98F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel2.Font = new System.Drawing.Font("宋体", 9F);
			this.tableLayoutPanel2.Location = new System.Drawing.Point(4, 90);
			this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 2;
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel2.Size = new System.Drawing.Size(245, 46);
			this.tableLayoutPanel2.TabIndex = 70;
			// 
			// lbel
			// 
			this.lbel.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lbel.Location = new System.Drawing.Point(4, 7);
			this.lbel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.lbel.Name = "lbel";
			this.lbel.Size = new System.Drawing.Size(133, 11);
			this.lbel.TabIndex = 64;
			this.lbel.Text = "小票条码打印格式:";
			this.lbel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbbCashPrintBarCode
			// 
			this.cbbCashPrintBarCode.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.cbbCashPrintBarCode.BackColorExt = System.Drawing.Color.Transparent;
			this.cbbCashPrintBarCode.BoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbbCashPrintBarCode.ConerRadius = 0;
			this.cbbCashPrintBarCode.DropPanelHeight = 180;
			this.cbbCashPrintBarCode.FillColor = System.Drawing.Color.White;
			this.cbbCashPrintBarCode.Font = new System.Drawing.Font("GulimChe", 20F);
			this.cbbCashPrintBarCode.IsRadius = true;
			this.cbbCashPrintBarCode.IsShowRect = true;
			this.cbbCashPrintBarCode.ItemWidth = 200;
			this.cbbCashPrintBarCode.Location = new System.Drawing.Point(253, 4);
			this.cbbCashPrintBarCode.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.cbbCashPrintBarCode.Name = "cbbCashPrintBarCode";
			this.cbbCashPrintBarCode.RectColor = System.Drawing.Color.DarkGray;
			this.cbbCashPrintBarCode.RectWidth = 1;
			this.cbbCashPrintBarCode.SelectedIndex = -1;
			this.cbbCashPrintBarCode.Size = new System.Drawing.Size(241, 25);
			this.cbbCashPrintBarCode.TabIndex = 68;
			// 
			// UCCashPrinter
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AutoSize = true;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.MaximumSize = new System.Drawing.Size(1024, 0);
			this.Name = "UCCashPrinter";
			this.Size = new System.Drawing.Size(1015, 170);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.pnlMarked.ResumeLayout(false);
			this.pnlMarked.PerformLayout();
			this.tableLayoutPanel2.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion

		private TableLayoutPanel tableLayoutPanel1;
		private UCCheckBox chkCashMarked;
		private UCRadioButton rb_para_1;
		private UCRadioButton rb_para_2;
		private UCNumTextBox txtCashItemStartMark;
		private UCNumTextBox txtCashNumberStartMark;
		private UCNumTextBox txtCashPayStartMark;
		private Label lbel;
		private Panel pnlMarked;
		private Label label6;
		private TextBox txtCashRandomMark;
		private UCRadioButton rbPreview;
		private UCComboBox cbbCashPrintBarCode;
		private TableLayoutPanel tableLayoutPanel2;
	}
}
