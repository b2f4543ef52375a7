namespace WELVOLIN.POS.Forms
{
    partial class FrmReturnGoods
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmReturnGoods));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.ucSplitLine_H1 = new WELVOLIN.Controls.Controls.UCSplitLine_H();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnReturn = new WELVOLIN.Controls.Controls.UCBtnExt();
            this.btnReturnAll = new WELVOLIN.Controls.Controls.UCBtnExt();
            this.txtCode = new WELVOLIN.Controls.Controls.TextBoxEx();
            this.ucPagerControl1 = new WELVOLIN.Controls.Controls.UCPagerControl();
            this.uCReturnOrderList1 = new WELVOLIN.Controls.Controls.UCReturnOrderList();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel1.ColumnCount = 7;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanel1.Controls.Add(this.label2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label7, 6, 0);
            this.tableLayoutPanel1.Controls.Add(this.label6, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.label5, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.label4, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.label3, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 61);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1024, 35);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label2.Location = new System.Drawing.Point(53, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(144, 35);
            this.label2.TabIndex = 10;
            this.label2.Text = "商品编码";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label7
            // 
            this.label7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label7.Location = new System.Drawing.Point(827, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(194, 35);
            this.label7.TabIndex = 9;
            this.label7.Text = "退货数量";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            this.label6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label6.Location = new System.Drawing.Point(727, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(94, 35);
            this.label6.TabIndex = 6;
            this.label6.Text = "可退数量";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label5.Location = new System.Drawing.Point(627, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(94, 35);
            this.label5.TabIndex = 5;
            this.label5.Text = "单价";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label4.Location = new System.Drawing.Point(527, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(94, 35);
            this.label4.TabIndex = 4;
            this.label4.Text = "数量";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label3.Location = new System.Drawing.Point(203, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(318, 35);
            this.label3.TabIndex = 3;
            this.label3.Text = "商品名称";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 35);
            this.label1.TabIndex = 8;
            this.label1.Text = "序号";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ucSplitLine_H1
            // 
            this.ucSplitLine_H1.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.ucSplitLine_H1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucSplitLine_H1.Location = new System.Drawing.Point(0, 96);
            this.ucSplitLine_H1.Name = "ucSplitLine_H1";
            this.ucSplitLine_H1.Size = new System.Drawing.Size(1024, 1);
            this.ucSplitLine_H1.TabIndex = 4;
            this.ucSplitLine_H1.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.btnReturn);
            this.panel1.Controls.Add(this.btnReturnAll);
            this.panel1.Controls.Add(this.txtCode);
            this.panel1.Controls.Add(this.ucPagerControl1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 713);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1024, 55);
            this.panel1.TabIndex = 5;
            // 
            // btnReturn
            // 
            this.btnReturn.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnReturn.BackColor = System.Drawing.Color.Transparent;
            this.btnReturn.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnReturn.BtnFont = new System.Drawing.Font("微软雅黑", 13F);
            this.btnReturn.BtnForeColor = System.Drawing.Color.White;
            this.btnReturn.BtnText = "退货";
            this.btnReturn.ConerRadius = 5;
            this.btnReturn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReturn.FillColor = System.Drawing.Color.FromArgb(73, 119, 232);
            this.btnReturn.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnReturn.IsShowRect = true;
            this.btnReturn.IsRadius = true;
            this.btnReturn.IsShowTips = false;
            this.btnReturn.Location = new System.Drawing.Point(805, 9);
            this.btnReturn.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.RectColor = System.Drawing.Color.FromArgb(73, 119, 232);
            this.btnReturn.RectWidth = 1;
            this.btnReturn.Size = new System.Drawing.Size(90, 36);
            this.btnReturn.TabIndex = 7;
            this.btnReturn.TabStop = false;
            this.btnReturn.TipsText = "";
            this.btnReturn.BtnClick += new System.EventHandler(this.btnReturn_BtnClick);
            // 
            // btnReturnAll
            // 
            this.btnReturnAll.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnReturnAll.BackColor = System.Drawing.Color.Transparent;
            this.btnReturnAll.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnReturnAll.BtnFont = new System.Drawing.Font("微软雅黑", 13F);
            this.btnReturnAll.BtnForeColor = System.Drawing.Color.White;
            this.btnReturnAll.BtnText = "整单退货";
            this.btnReturnAll.ConerRadius = 5;
            this.btnReturnAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReturnAll.FillColor = System.Drawing.Color.FromArgb(255, 77, 59);
            this.btnReturnAll.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnReturnAll.IsShowRect = true;
            this.btnReturnAll.IsRadius = true;
            this.btnReturnAll.IsShowTips = false;
            this.btnReturnAll.Location = new System.Drawing.Point(916, 9);
            this.btnReturnAll.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnReturnAll.Name = "btnReturnAll";
            this.btnReturnAll.RectColor = System.Drawing.Color.FromArgb(255, 77, 59);
            this.btnReturnAll.RectWidth = 1;
            this.btnReturnAll.Size = new System.Drawing.Size(90, 36);
            this.btnReturnAll.TabIndex = 6;
            this.btnReturnAll.TabStop = false;
            this.btnReturnAll.TipsText = "";
            this.btnReturnAll.BtnClick += new System.EventHandler(this.btnReturnAll_BtnClick);
            // 
            // txtCode
            // 
            this.txtCode.DecLength = 2;
            this.txtCode.InputType = WELVOLIN.Controls.Controls.TextInputType.Number;
            this.txtCode.Location = new System.Drawing.Point(-100, -100);
            this.txtCode.MaxValue = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.txtCode.MinValue = new decimal(new int[] { 1000000, 0, 0, -2147483648 });
            this.txtCode.MyRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.txtCode.Name = "txtCode";
            this.txtCode.OldText = null;
            this.txtCode.PromptColor = System.Drawing.Color.Gray;
            this.txtCode.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtCode.PromptText = "";
            this.txtCode.RegexPattern = "";
            this.txtCode.Size = new System.Drawing.Size(100, 23);
            this.txtCode.TabIndex = 5;
            // 
            // ucPagerControl1
            // 
            this.ucPagerControl1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ucPagerControl1.Location = new System.Drawing.Point(12, 5);
            this.ucPagerControl1.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.ucPagerControl1.Name = "ucPagerControl1";
            this.ucPagerControl1.ShowCount = 1;
            this.ucPagerControl1.Size = new System.Drawing.Size(199, 45);
            this.ucPagerControl1.Source = null;
            this.ucPagerControl1.StartIndex = 0;
            this.ucPagerControl1.TabIndex = 4;
            // 
            // uCReturnOrderList1
            // 
            this.uCReturnOrderList1.BackColor = System.Drawing.Color.White;
            this.uCReturnOrderList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uCReturnOrderList1.ItemHeight = 50;
            this.uCReturnOrderList1.Location = new System.Drawing.Point(0, 97);
            this.uCReturnOrderList1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.uCReturnOrderList1.Name = "uCReturnOrderList1";
            this.uCReturnOrderList1.SelectedCanClick = false;
            this.uCReturnOrderList1.SelectItem = null;
            this.uCReturnOrderList1.Size = new System.Drawing.Size(1024, 616);
            this.uCReturnOrderList1.Source = null;
            this.uCReturnOrderList1.TabIndex = 6;
            // 
            // timer1
            // 
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FrmReturnGoods
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.uCReturnOrderList1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.ucSplitLine_H1);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FrmTitle = "退货日志";
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmReturnGoods";
            this.Text = "FrmReturnGoods";
            this.Load += new System.EventHandler(this.FrmReturnGoods_Load);
            this.VisibleChanged += new System.EventHandler(this.FrmReturnGoods_VisibleChanged);
            this.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
            this.Controls.SetChildIndex(this.ucSplitLine_H1, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.uCReturnOrderList1, 0);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private WELVOLIN.Controls.Controls.UCSplitLine_H ucSplitLine_H1;
        private System.Windows.Forms.Panel panel1;
        private WELVOLIN.Controls.Controls.UCPagerControl ucPagerControl1;
        private WELVOLIN.Controls.Controls.UCReturnOrderList uCReturnOrderList1;
        private WELVOLIN.Controls.Controls.TextBoxEx txtCode;
        private System.Windows.Forms.Timer timer1;
        private WELVOLIN.Controls.Controls.UCBtnExt btnReturn;
        private WELVOLIN.Controls.Controls.UCBtnExt btnReturnAll;
        private System.Windows.Forms.Label label2;
    }
}
