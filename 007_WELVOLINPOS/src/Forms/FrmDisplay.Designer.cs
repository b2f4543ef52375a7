namespace WELVOLIN.POS.Forms
{
    partial class FrmDisplay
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDisplay));
            this.tlpLeft = new System.Windows.Forms.TableLayoutPanel();
            this.myShopingCart1 = new WELVOLIN.Controls.Controls.UCShopingCart();
            this.myTableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lblAmount = new WELVOLIN.Controls.Controls.StyleLabel();
            this.lblTotalAmount = new System.Windows.Forms.Label();
            this.myTableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblDiscountAmount = new WELVOLIN.Controls.Controls.StyleLabel();
            this.lblAlreadyPayAmount = new WELVOLIN.Controls.Controls.StyleLabel();
            this.lbldiscount = new System.Windows.Forms.Label();
            this.lblPay = new System.Windows.Forms.Label();
            this.lblShouldAmount = new WELVOLIN.Controls.Controls.StyleLabel();
            this.lblshouldtopay = new System.Windows.Forms.Label();
            this.lblchange = new WELVOLIN.Controls.Controls.StyleLabel();
            this.lblWaitChangeAmount = new System.Windows.Forms.Label();
            this.StyleLabelbdate = new WELVOLIN.Controls.Controls.StyleLabel();
            this.tlpRight = new System.Windows.Forms.TableLayoutPanel();
            this.lbladvert = new System.Windows.Forms.BindingSource(this.components);
            this.lblticket = new System.Windows.Forms.BindingSource(this.components);
            this.StyleLabel2 = new WELVOLIN.Controls.Controls.StyleLabel();
            this.StyleLabel1 = new WELVOLIN.Controls.Controls.StyleLabel();
            this.tlpLeft.SuspendLayout();
            this.myTableLayoutPanel2.SuspendLayout();
            this.myTableLayoutPanel1.SuspendLayout();
            this.tlpRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lbladvert)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblticket)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpLeft
            // 
            this.tlpLeft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(89)))), ((int)(((byte)(135)))));
            this.tlpLeft.ColumnCount = 1;
            this.tlpLeft.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpLeft.Controls.Add(this.myShopingCart1, 0, 0);
            this.tlpLeft.Controls.Add(this.myTableLayoutPanel2, 0, 2);
            this.tlpLeft.Controls.Add(this.myTableLayoutPanel1, 0, 1);
            SetDock(this.tlpLeft, System.Windows.Forms.DockStyle.Left);
            SetLocation(this.tlpLeft, new System.Drawing.Point(0, 0));
            SetName(this.tlpLeft, "tlpLeft");
            this.tlpLeft.RowCount = 3;
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 211F));
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            SetSize(this.tlpLeft, new System.Drawing.Size(438, 768));
            SetTabIndex(this.tlpLeft, 0);
            // 
            // myShopingCart1
            // 
            SetDock(this.myShopingCart1, System.Windows.Forms.DockStyle.Fill);
            SetCartType(this.myShopingCart1, WELVOLIN.Controls.Controls.ShopingCartType.Type3);
            SetCanModifyNum(this.myShopingCart1, false);
            SetShowCode(this.myShopingCart1, false);
            SetShowOldPrice(this.myShopingCart1, false);
            SetLocation(this.myShopingCart1, new System.Drawing.Point(3, 3));
            SetName(this.myShopingCart1, "myShopingCart1");
            SetSelectItem(this.myShopingCart1, null);
            SetSize(this.myShopingCart1, new System.Drawing.Size(432, 500));
            SetTabIndex(this.myShopingCart1, 0);
            // 
            // myTableLayoutPanel2
            // 
            this.myTableLayoutPanel2.BackColor = System.Drawing.Color.Transparent;
            this.myTableLayoutPanel2.ColumnCount = 2;
            this.myTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65F));
            this.myTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.myTableLayoutPanel2.Controls.Add(this.lblAmount, 0, 0);
            this.myTableLayoutPanel2.Controls.Add(this.lblTotalAmount, 1, 0);
            SetDock(this.myTableLayoutPanel2, System.Windows.Forms.DockStyle.Fill);
            SetLocation(this.myTableLayoutPanel2, new System.Drawing.Point(0, 721));
            this.myTableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0, 10, 0, 10);
            SetName(this.myTableLayoutPanel2, "myTableLayoutPanel2");
            this.myTableLayoutPanel2.RowCount = 1;
            this.myTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            SetSize(this.myTableLayoutPanel2, new System.Drawing.Size(438, 47));
            SetTabIndex(this.myTableLayoutPanel2, 1);
            // 
            // lblAmount
            // 
            SetDock(this.lblAmount, System.Windows.Forms.DockStyle.Fill);
            SetFont(this.lblAmount, new System.Drawing.Font("微软雅黑", 19F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134))));
            SetForeColor(this.lblAmount, WhiteColor());
            SetLocation(this.lblAmount, new System.Drawing.Point(3, 0));
            SetName(this.lblAmount, "lblAmount");
            SetSize(this.lblAmount, new System.Drawing.Size(279, 47));
            SetTextAlign(this.lblAmount, System.Drawing.ContentAlignment.MiddleLeft);
            // 
            // lblTotalAmount
            // 
            SetDock(this.lblTotalAmount, System.Windows.Forms.DockStyle.Fill);
            SetFont(this.lblTotalAmount, new System.Drawing.Font("微软雅黑", 19F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134))));
            SetForeColor(this.lblTotalAmount, RedColor());
            SetLocation(this.lblTotalAmount, new System.Drawing.Point(288, 0));
            SetName(this.lblTotalAmount, "lblTotalAmount");
            SetMargin(this.lblTotalAmount, new System.Windows.Forms.Padding(5, 3, 0, 3));
            SetSize(this.lblTotalAmount, new System.Drawing.Size(147, 47));
            SetTabIndex(this.lblTotalAmount, 1);
            SetTextAlign(this.lblTotalAmount, System.Drawing.ContentAlignment.MiddleLeft);
            this.lblTotalAmount.DoubleClick += new System.EventHandler(this.lblTotalAmount_DoubleClick);
            // 
            // myTableLayoutPanel1
            // 
            this.myTableLayoutPanel1.AutoSize = true;
            this.myTableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.myTableLayoutPanel1.ColumnCount = 2;
            this.myTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.myTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.myTableLayoutPanel1.Controls.Add(this.lblDiscountAmount, 0, 1);
            this.myTableLayoutPanel1.Controls.Add(this.lblAlreadyPayAmount, 1, 0);
            this.myTableLayoutPanel1.Controls.Add(this.lbldiscount, 0, 0);
            this.myTableLayoutPanel1.Controls.Add(this.lblPay, 1, 1);
            this.myTableLayoutPanel1.Controls.Add(this.lblShouldAmount, 0, 2);
            this.myTableLayoutPanel1.Controls.Add(this.lblshouldtopay, 1, 2);
            this.myTableLayoutPanel1.Controls.Add(this.lblchange, 0, 3);
            this.myTableLayoutPanel1.Controls.Add(this.lblWaitChangeAmount, 1, 3);
            SetDock(this.myTableLayoutPanel1, System.Windows.Forms.DockStyle.Fill);
            SetLocation(this.myTableLayoutPanel1, new System.Drawing.Point(0, 516));
            this.myTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0, 10, 0, 10);
            SetName(this.myTableLayoutPanel1, "myTableLayoutPanel1");
            this.myTableLayoutPanel1.RowCount = 4;
            this.myTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.myTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.myTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.myTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            SetSize(this.myTableLayoutPanel1, new System.Drawing.Size(438, 195));
            SetTabIndex(this.myTableLayoutPanel1, 2);
            // 
            // lblDiscountAmount
            // 
            this.lblDiscountAmount.AutoSize = true;
            SetDock(this.lblDiscountAmount, System.Windows.Forms.DockStyle.Fill);
            SetFont(this.lblDiscountAmount, new System.Drawing.Font("微软雅黑", 23F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134))));
            SetForeColor(this.lblDiscountAmount, BlackColor());
            SetLocation(this.lblDiscountAmount, new System.Drawing.Point(3, 52));
            SetName(this.lblDiscountAmount, "lblDiscountAmount");
            SetSize(this.lblDiscountAmount, new System.Drawing.Size(213, 39));
            SetTextAlign(this.lblDiscountAmount, System.Drawing.ContentAlignment.MiddleLeft);
            // 
            // lblAlreadyPayAmount
            // 
            this.lblAlreadyPayAmount.AutoSize = true;
            SetDock(this.lblAlreadyPayAmount, System.Windows.Forms.DockStyle.Fill);
            SetFont(this.lblAlreadyPayAmount, new System.Drawing.Font("微软雅黑", 23F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134))));
            SetForeColor(this.lblAlreadyPayAmount, BlackColor());
            SetLocation(this.lblAlreadyPayAmount, new System.Drawing.Point(222, 3));
            SetName(this.lblAlreadyPayAmount, "lblAlreadyPayAmount");
            SetSize(this.lblAlreadyPayAmount, new System.Drawing.Size(213, 43));
            SetTextAlign(this.lblAlreadyPayAmount, System.Drawing.ContentAlignment.MiddleLeft);
            // 
            // lbldiscount
            // 
            SetDock(this.lbldiscount, System.Windows.Forms.DockStyle.Fill);
            SetFont(this.lbldiscount, new System.Drawing.Font("微软雅黑", 23F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134))));
            SetForeColor(this.lbldiscount, RedColor());
            SetLocation(this.lbldiscount, new System.Drawing.Point(3, 0));
            SetName(this.lbldiscount, "lbldiscount");
            SetMargin(this.lbldiscount, new System.Windows.Forms.Padding(5, 0, 3, 5));
            SetSize(this.lbldiscount, new System.Drawing.Size(213, 49));
            SetTextAlign(this.lbldiscount, System.Drawing.ContentAlignment.MiddleLeft);
            // 
            // lblPay
            // 
            this.lblPay.AutoSize = true;
            SetDock(this.lblPay, System.Windows.Forms.DockStyle.Fill);
            SetFont(this.lblPay, new System.Drawing.Font("微软雅黑", 23F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134))));
            SetForeColor(this.lblPay, RedColor());
            SetLocation(this.lblPay, new System.Drawing.Point(222, 52));
            SetName(this.lblPay, "lblPay");
            SetMargin(this.lblPay, new System.Windows.Forms.Padding(5, 0, 3, 0));
            SetSize(this.lblPay, new System.Drawing.Size(213, 39));
            SetTextAlign(this.lblPay, System.Drawing.ContentAlignment.MiddleLeft);
            // 
            // lblShouldAmount
            // 
            this.lblShouldAmount.AutoSize = true;
            SetDock(this.lblShouldAmount, System.Windows.Forms.DockStyle.Fill);
            SetFont(this.lblShouldAmount, new System.Drawing.Font("微软雅黑", 23F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134))));
            SetForeColor(this.lblShouldAmount, BlackColor());
            SetLocation(this.lblShouldAmount, new System.Drawing.Point(3, 100));
            SetName(this.lblShouldAmount, "lblShouldAmount");
            SetSize(this.lblShouldAmount, new System.Drawing.Size(213, 43));
            SetTextAlign(this.lblShouldAmount, System.Drawing.ContentAlignment.MiddleLeft);
            // 
            // lblshouldtopay
            // 
            this.lblshouldtopay.AutoSize = true;
            SetDock(this.lblshouldtopay, System.Windows.Forms.DockStyle.Fill);
            SetFont(this.lblshouldtopay, new System.Drawing.Font("微软雅黑", 23F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134))));
            SetForeColor(this.lblshouldtopay, RedColor());
            SetLocation(this.lblshouldtopay, new System.Drawing.Point(222, 100));
            SetName(this.lblshouldtopay, "lblshouldtopay");
            SetMargin(this.lblshouldtopay, new System.Windows.Forms.Padding(5, 0, 3, 0));
            SetSize(this.lblshouldtopay, new System.Drawing.Size(213, 43));
            SetTextAlign(this.lblshouldtopay, System.Drawing.ContentAlignment.MiddleLeft);
            // 
            // lblchange
            // 
            this.lblchange.AutoSize = true;
            SetDock(this.lblchange, System.Windows.Forms.DockStyle.Fill);
            SetFont(this.lblchange, new System.Drawing.Font("微软雅黑", 23F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134))));
            SetForeColor(this.lblchange, RedColor());
            SetLocation(this.lblchange, new System.Drawing.Point(3, 149));
            SetName(this.lblchange, "lblchange");
            SetSize(this.lblchange, new System.Drawing.Size(213, 46));
            SetTextAlign(this.lblchange, System.Drawing.ContentAlignment.MiddleLeft);
            // 
            // lblWaitChangeAmount
            // 
            SetDock(this.lblWaitChangeAmount, System.Windows.Forms.DockStyle.Fill);
            SetFont(this.lblWaitChangeAmount, new System.Drawing.Font("微软雅黑", 23F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134))));
            SetForeColor(this.lblWaitChangeAmount, RedColor());
            SetLocation(this.lblWaitChangeAmount, new System.Drawing.Point(222, 149));
            SetName(this.lblWaitChangeAmount, "lblWaitChangeAmount");
            this.lblWaitChangeAmount.Padding = new System.Windows.Forms.Padding(5, 0, 3, 0);
            SetSize(this.lblWaitChangeAmount, new System.Drawing.Size(213, 46));
            SetTextAlign(this.lblWaitChangeAmount, System.Drawing.ContentAlignment.MiddleLeft);
            // 
            // StyleLabelbdate
            // 
            this.StyleLabelbdate.AutoSize = true;
            SetDock(this.StyleLabelbdate, System.Windows.Forms.DockStyle.Fill);
            SetFont(this.StyleLabelbdate, new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134))));
            SetForeColor(this.StyleLabelbdate, BlackColor());
            SetLocation(this.StyleLabelbdate, new System.Drawing.Point(81, 2));
            SetAutoSize(this.StyleLabelbdate, true);
            SetName(this.StyleLabelbdate, "StyleLabelbdate");
            SetMargin(this.StyleLabelbdate, new System.Windows.Forms.Padding(5, 2, 3, 2));
            SetSize(this.StyleLabelbdate, new System.Drawing.Size(276, 30));
            SetTextAlign(this.StyleLabelbdate, System.Drawing.ContentAlignment.MiddleLeft);
            // 
            // tlpRight
            // 
            this.tlpRight.BackColor = System.Drawing.Color.Transparent;
            this.tlpRight.ColumnCount = 1;
            this.tlpRight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpRight.Controls.Add(this.StyleLabelbdate, 0, 2);
            this.tlpRight.Controls.Add(this.StyleLabel2, 0, 1);
            this.tlpRight.Controls.Add(this.StyleLabel1, 0, 0);
            SetDock(this.tlpRight, System.Windows.Forms.DockStyle.Right);
            SetLocation(this.tlpRight, new System.Drawing.Point(438, 0));
            SetName(this.tlpRight, "tlpRight");
            this.tlpRight.RowCount = 3;
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 163F));
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 81F));
            SetMinimumSize(this.tlpRight, new System.Drawing.Size(360, 0));
            SetTabIndex(this.tlpRight, 1);
            // 
            // lbladvert
            // 
            this.lbladvert.DataSource = typeof(WELVOLIN.Models.WELVOLIN_AdSet);
            // 
            // StyleLabel2
            // 
            this.StyleLabel2.AutoSize = true;
            SetDock(this.StyleLabel2, System.Windows.Forms.DockStyle.Top);
            SetFont(this.StyleLabel2, new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134))));
            SetForeColor(this.StyleLabel2, BlackColor());
            SetLocation(this.StyleLabel2, new System.Drawing.Point(3, 166));
            SetAutoSize(this.StyleLabel2, true);
            SetName(this.StyleLabel2, "StyleLabel2");
            SetSize(this.StyleLabel2, new System.Drawing.Size(354, 30));
            SetTextAlign(this.StyleLabel2, System.Drawing.ContentAlignment.TopCenter);
            SetTabIndex(this.StyleLabel2, 4);
            // 
            // StyleLabel1
            // 
            SetDock(this.StyleLabel1, System.Windows.Forms.DockStyle.Fill);
            SetFont(this.StyleLabel1, new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134))));
            SetForeColor(this.StyleLabel1, BlackColor());
            SetLocation(this.StyleLabel1, new System.Drawing.Point(3, 3));
            SetName(this.StyleLabel1, "StyleLabel1");
            SetMargin(this.StyleLabel1, new System.Windows.Forms.Padding(5, 15, 3, 5));
            SetSize(this.StyleLabel1, new System.Drawing.Size(354, 157));
            SetTextAlign(this.StyleLabel1, System.Drawing.ContentAlignment.TopCenter);
            this.StyleLabel1.DoubleClick += new System.EventHandler(this.StyleLabel1_DoubleClick);
            // 
            // FrmDisplay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            SetAutoScaleMode(this, System.Windows.Forms.AutoScaleMode.Font);
            SetFont(this, new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134))));
            SetForeColor(this, BlackColor());
            SetIcon(this, GetResourceObject(resources, "$this.Icon"));
            SetFormName(this, "FrmDisplay");
            SetShowIcon(this, false);
            SetShowInTaskbar(this, false);
            SetClientSize(this, new System.Drawing.Size(798, 768));
            AddToControls(GetControls(this), this.tlpRight);
            AddToControls(GetControls(this), this.tlpLeft);
            AddLoadHandler(this, new System.EventHandler(this.FrmDisplay_Load));
            this.tlpLeft.ResumeLayout(false);
            this.myTableLayoutPanel2.ResumeLayout(false);
            this.myTableLayoutPanel1.ResumeLayout(false);
            this.myTableLayoutPanel1.PerformLayout();
            this.tlpRight.ResumeLayout(false);
            this.tlpRight.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lbladvert)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblticket)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.TableLayoutPanel tlpLeft;
        private System.Windows.Forms.TableLayoutPanel myTableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel myTableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tlpRight;
        private WELVOLIN.Controls.Controls.UCShopingCart myShopingCart1;
        private WELVOLIN.Controls.Controls.StyleLabel lblAmount;
        private System.Windows.Forms.Label lblTotalAmount;
        private WELVOLIN.Controls.Controls.StyleLabel StyleLabelbdate;
        private WELVOLIN.Controls.Controls.StyleLabel lblDiscountAmount;
        private WELVOLIN.Controls.Controls.StyleLabel lblAlreadyPayAmount;
        private System.Windows.Forms.Label lbldiscount;
        private System.Windows.Forms.Label lblPay;
        private WELVOLIN.Controls.Controls.StyleLabel lblShouldAmount;
        private System.Windows.Forms.Label lblshouldtopay;
        private WELVOLIN.Controls.Controls.StyleLabel lblchange;
        private System.Windows.Forms.Label lblWaitChangeAmount;
        private System.Windows.Forms.BindingSource lbladvert;
        private System.Windows.Forms.BindingSource lblticket;
        private WELVOLIN.Controls.Controls.StyleLabel StyleLabel1;
        private WELVOLIN.Controls.Controls.StyleLabel StyleLabel2;
    }
}
