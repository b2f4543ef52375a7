namespace WELVOLIN.POS.Forms
{
    public partial class FrmWOrderCar : WELVOLIN.Controls.Forms.FrmTemp1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panBottom;
        private System.Windows.Forms.Panel panTotal;
        private System.Windows.Forms.Label lblCaption1;
        private System.Windows.Forms.Label lblSymbol1;
        private System.Windows.Forms.Label lblValue1;
        private System.Windows.Forms.Label lblCaption2;
        private System.Windows.Forms.Label lblSymbol2;
        private System.Windows.Forms.Label lblValue2;
        private System.Windows.Forms.Label lblCaption3;
        private System.Windows.Forms.Label lblSymbol3;
        private System.Windows.Forms.Label lblValue3;
        private WELVOLIN.Controls.Controls.UCBtnExt btnPay;
        private System.Windows.Forms.Panel panSearch;
        private WELVOLIN.Controls.Controls.UCTextBoxEx txtInput;
        private System.Windows.Forms.Panel panMain;
        public WELVOLIN.Controls.Controls.UCShopingCart shoppingCart;
        private System.Windows.Forms.Panel panPager;
        private WELVOLIN.Controls.Controls.UCPagerControl pgcXmLst;
        private System.Windows.Forms.Panel panPageInfo;
        private System.Windows.Forms.Label lblPageCaption1;
        private System.Windows.Forms.Label lblPageValue1;
        private System.Windows.Forms.Label lblPageCaption2;
        private System.Windows.Forms.Label lblPageValue2;
        private System.Windows.Forms.Label lblPageCaption3;
        private System.Windows.Forms.Label lblPageValue3;
        private WELVOLIN.Controls.Controls.UCSplitLine_H ucSplitline1;
        private System.Windows.Forms.TableLayoutPanel tlpWOrderCar;
        private System.Windows.Forms.Label lblHeader0;
        private System.Windows.Forms.Label lblHeader1;
        private System.Windows.Forms.Label lblHeader2;
        private System.Windows.Forms.Label lblHeader3;
        private System.Windows.Forms.Label lblHeader4;
        private System.Windows.Forms.Label lblHeader5;
        private System.Windows.Forms.Label lblHeader6;
        private WELVOLIN.Controls.Controls.UCSplitLine_H ucSplitline2;
        private System.Windows.Forms.Timer timer1;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWOrderCar));
            this.panBottom = new System.Windows.Forms.Panel();
            this.panTotal = new System.Windows.Forms.Panel();
            this.lblCaption1 = new System.Windows.Forms.Label();
            this.lblSymbol1 = new System.Windows.Forms.Label();
            this.lblValue1 = new System.Windows.Forms.Label();
            this.lblCaption2 = new System.Windows.Forms.Label();
            this.lblSymbol2 = new System.Windows.Forms.Label();
            this.lblValue2 = new System.Windows.Forms.Label();
            this.lblCaption3 = new System.Windows.Forms.Label();
            this.lblSymbol3 = new System.Windows.Forms.Label();
            this.lblValue3 = new System.Windows.Forms.Label();
            this.btnPay = new WELVOLIN.Controls.Controls.UCBtnExt();
            this.panSearch = new System.Windows.Forms.Panel();
            this.txtInput = new WELVOLIN.Controls.Controls.UCTextBoxEx();
            this.panMain = new System.Windows.Forms.Panel();
            this.shoppingCart = new WELVOLIN.Controls.Controls.UCShopingCart();
            this.panPager = new System.Windows.Forms.Panel();
            this.pgcXmLst = new WELVOLIN.Controls.Controls.UCPagerControl();
            this.panPageInfo = new System.Windows.Forms.Panel();
            this.lblPageCaption1 = new System.Windows.Forms.Label();
            this.lblPageValue1 = new System.Windows.Forms.Label();
            this.lblPageCaption2 = new System.Windows.Forms.Label();
            this.lblPageValue2 = new System.Windows.Forms.Label();
            this.lblPageCaption3 = new System.Windows.Forms.Label();
            this.lblPageValue3 = new System.Windows.Forms.Label();
            this.ucSplitline1 = new WELVOLIN.Controls.Controls.UCSplitLine_H();
            this.tlpWOrderCar = new System.Windows.Forms.TableLayoutPanel();
            this.lblHeader1 = new System.Windows.Forms.Label();
            this.lblHeader6 = new System.Windows.Forms.Label();
            this.lblHeader5 = new System.Windows.Forms.Label();
            this.lblHeader4 = new System.Windows.Forms.Label();
            this.lblHeader3 = new System.Windows.Forms.Label();
            this.lblHeader2 = new System.Windows.Forms.Label();
            this.lblHeader0 = new System.Windows.Forms.Label();
            this.ucSplitline2 = new WELVOLIN.Controls.Controls.UCSplitLine_H();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panBottom.SuspendLayout();
            this.panTotal.SuspendLayout();
            this.panSearch.SuspendLayout();
            this.panMain.SuspendLayout();
            this.panPager.SuspendLayout();
            this.panPageInfo.SuspendLayout();
            this.tlpWOrderCar.SuspendLayout();
            this.SuspendLayout();
            // 
            // panBottom
            // 
            this.panBottom.BackColor = System.Drawing.Color.White;
            this.panBottom.Controls.Add(this.panTotal);
            this.panBottom.Controls.Add(this.btnPay);
            this.panBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panBottom.Location = new System.Drawing.Point(0, 708);
            this.panBottom.Name = "panBottom";
            this.panBottom.Size = new System.Drawing.Size(1024, 60);
            this.panBottom.TabIndex = 5;
            // 
            // panTotal
            // 
            this.panTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.panTotal.Controls.Add(this.lblCaption1);
            this.panTotal.Controls.Add(this.lblSymbol1);
            this.panTotal.Controls.Add(this.lblValue1);
            this.panTotal.Controls.Add(this.lblCaption2);
            this.panTotal.Controls.Add(this.lblSymbol2);
            this.panTotal.Controls.Add(this.lblValue2);
            this.panTotal.Controls.Add(this.lblCaption3);
            this.panTotal.Controls.Add(this.lblSymbol3);
            this.panTotal.Controls.Add(this.lblValue3);
            this.panTotal.Location = new System.Drawing.Point(0, 0);
            this.panTotal.Name = "panTotal";
            this.panTotal.Size = new System.Drawing.Size(850, 60);
            this.panTotal.TabIndex = 1;
            // 
            // lblCaption1
            // 
            this.lblCaption1.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblCaption1.Font = new System.Drawing.Font("微软雅黑", 15F);
            this.lblCaption1.ForeColor = System.Drawing.Color.Black;
            this.lblCaption1.Location = new System.Drawing.Point(217, 0);
            this.lblCaption1.Name = "lblCaption1";
            this.lblCaption1.Size = new System.Drawing.Size(55, 60);
            this.lblCaption1.TabIndex = 1;
            this.lblCaption1.Text = "";
            this.lblCaption1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSymbol1
            // 
            this.lblSymbol1.AutoSize = true;
            this.lblSymbol1.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblSymbol1.Font = new System.Drawing.Font("微软雅黑", 15F);
            this.lblSymbol1.ForeColor = System.Drawing.Color.Red;
            this.lblSymbol1.Location = new System.Drawing.Point(272, 0);
            this.lblSymbol1.Name = "lblSymbol1";
            this.lblSymbol1.Padding = new System.Windows.Forms.Padding(0, 20, 0, 0);
            this.lblSymbol1.Size = new System.Drawing.Size(32, 47);
            this.lblSymbol1.TabIndex = 4;
            this.lblSymbol1.Text = "";
            // 
            // lblValue1
            // 
            this.lblValue1.AutoSize = true;
            this.lblValue1.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblValue1.Font = new System.Drawing.Font("微软雅黑", 30F, System.Drawing.FontStyle.Bold);
            this.lblValue1.ForeColor = System.Drawing.Color.Red;
            this.lblValue1.Location = new System.Drawing.Point(304, 0);
            this.lblValue1.MinimumSize = new System.Drawing.Size(100, 0);
            this.lblValue1.Name = "lblValue1";
            this.lblValue1.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.lblValue1.Size = new System.Drawing.Size(124, 54);
            this.lblValue1.TabIndex = 1;
            this.lblValue1.Text = "";
            this.lblValue1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCaption2
            // 
            this.lblCaption2.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblCaption2.Font = new System.Drawing.Font("微软雅黑", 15F);
            this.lblCaption2.ForeColor = System.Drawing.Color.Black;
            this.lblCaption2.Location = new System.Drawing.Point(428, 0);
            this.lblCaption2.Name = "lblCaption2";
            this.lblCaption2.Size = new System.Drawing.Size(55, 60);
            this.lblCaption2.TabIndex = 5;
            this.lblCaption2.Text = "";
            this.lblCaption2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSymbol2
            // 
            this.lblSymbol2.AutoSize = true;
            this.lblSymbol2.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblSymbol2.Font = new System.Drawing.Font("微软雅黑", 15F);
            this.lblSymbol2.ForeColor = System.Drawing.Color.Red;
            this.lblSymbol2.Location = new System.Drawing.Point(483, 0);
            this.lblSymbol2.Name = "lblSymbol2";
            this.lblSymbol2.Padding = new System.Windows.Forms.Padding(0, 20, 0, 0);
            this.lblSymbol2.Size = new System.Drawing.Size(32, 47);
            this.lblSymbol2.TabIndex = 7;
            this.lblSymbol2.Text = "";
            // 
            // lblValue2
            // 
            this.lblValue2.AutoSize = true;
            this.lblValue2.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblValue2.Font = new System.Drawing.Font("微软雅黑", 30F, System.Drawing.FontStyle.Bold);
            this.lblValue2.ForeColor = System.Drawing.Color.Red;
            this.lblValue2.Location = new System.Drawing.Point(515, 0);
            this.lblValue2.MinimumSize = new System.Drawing.Size(100, 0);
            this.lblValue2.Name = "lblValue2";
            this.lblValue2.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.lblValue2.Size = new System.Drawing.Size(124, 54);
            this.lblValue2.TabIndex = 9;
            this.lblValue2.Text = "";
            this.lblValue2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCaption3
            // 
            this.lblCaption3.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblCaption3.Font = new System.Drawing.Font("微软雅黑", 15F);
            this.lblCaption3.ForeColor = System.Drawing.Color.Black;
            this.lblCaption3.Location = new System.Drawing.Point(639, 0);
            this.lblCaption3.Name = "lblCaption3";
            this.lblCaption3.Size = new System.Drawing.Size(55, 60);
            this.lblCaption3.TabIndex = 6;
            this.lblCaption3.Text = "";
            this.lblCaption3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSymbol3
            // 
            this.lblSymbol3.AutoSize = true;
            this.lblSymbol3.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblSymbol3.Font = new System.Drawing.Font("微软雅黑", 15F);
            this.lblSymbol3.ForeColor = System.Drawing.Color.Red;
            this.lblSymbol3.Location = new System.Drawing.Point(694, 0);
            this.lblSymbol3.Name = "lblSymbol3";
            this.lblSymbol3.Padding = new System.Windows.Forms.Padding(0, 20, 0, 0);
            this.lblSymbol3.Size = new System.Drawing.Size(32, 47);
            this.lblSymbol3.TabIndex = 8;
            this.lblSymbol3.Text = "";
            // 
            // lblValue3
            // 
            this.lblValue3.AutoSize = true;
            this.lblValue3.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblValue3.Font = new System.Drawing.Font("微软雅黑", 30F, System.Drawing.FontStyle.Bold);
            this.lblValue3.ForeColor = System.Drawing.Color.Red;
            this.lblValue3.Location = new System.Drawing.Point(726, 0);
            this.lblValue3.MinimumSize = new System.Drawing.Size(100, 0);
            this.lblValue3.Name = "lblValue3";
            this.lblValue3.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.lblValue3.Size = new System.Drawing.Size(124, 54);
            this.lblValue3.TabIndex = 10;
            this.lblValue3.Text = "";
            this.lblValue3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnPay
            // 
            this.btnPay.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnPay.BackColor = System.Drawing.Color.Transparent;
            this.btnPay.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnPay.BtnFont = new System.Drawing.Font("微软雅黑", 13F);
            this.btnPay.BtnForeColor = System.Drawing.Color.White;
            this.btnPay.BtnText = "";
            this.btnPay.ConerRadius = 5;
            this.btnPay.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPay.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(59)))));
            this.btnPay.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnPay.IsRadius = true;
            this.btnPay.IsShowRect = true;
            this.btnPay.IsShowTips = false;
            this.btnPay.Location = new System.Drawing.Point(883, 12);
            this.btnPay.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.btnPay.Name = "btnPay";
            this.btnPay.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(59)))));
            this.btnPay.RectWidth = 1;
            this.btnPay.Size = new System.Drawing.Size(129, 36);
            this.btnPay.TabIndex = 0;
            this.btnPay.TabStop = false;
            this.btnPay.TipsText = "";
            this.btnPay.BtnClick += new System.EventHandler(this.btnPay_BtnClick);
            // 
            // panSearch
            // 
            this.panSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.panSearch.Controls.Add(this.txtInput);
            this.panSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.panSearch.Location = new System.Drawing.Point(0, 61);
            this.panSearch.Name = "panSearch";
            this.panSearch.Size = new System.Drawing.Size(1024, 54);
            this.panSearch.TabIndex = 6;
            // 
            // txtInput
            // 
            this.txtInput.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtInput.BackColor = System.Drawing.Color.Transparent;
            this.txtInput.ConerRadius = 5;
            this.txtInput.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtInput.DecLength = 2;
            this.txtInput.FillColor = System.Drawing.Color.White;
            this.txtInput.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtInput.InputText = "";
            this.txtInput.InputType = WELVOLIN.Controls.Controls.TextInputType.Regex;
            this.txtInput.IsFillColor = true;
            this.txtInput.IsRadius = true;
            this.txtInput.IsShowClearBtn = false;
            this.txtInput.IsShowKeyboard = true;
            this.txtInput.IsShowRect = true;
            this.txtInput.IsShowSearchBtn = true;
            this.txtInput.KeyBoardType = WELVOLIN.Controls.Controls.KeyBoardType.Number;
            this.txtInput.Location = new System.Drawing.Point(10, 5);
            this.txtInput.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtInput.MaxValue = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.txtInput.MinValue = new decimal(new int[] {
            1000000,
            0,
            0,
            -2147483648});
            this.txtInput.Name = "txtInput";
            this.txtInput.Padding = new System.Windows.Forms.Padding(5);
            this.txtInput.PromptColor = System.Drawing.Color.Gray;
            this.txtInput.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtInput.PromptText = "";
            this.txtInput.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.txtInput.RectWidth = 1;
            this.txtInput.RegexPattern = "";
            this.txtInput.Size = new System.Drawing.Size(1000, 42);
            this.txtInput.TabIndex = 1;
            // 
            // panMain
            // 
            this.panMain.BackColor = System.Drawing.Color.White;
            this.panMain.Controls.Add(this.shoppingCart);
            this.panMain.Controls.Add(this.panPager);
            this.panMain.Controls.Add(this.ucSplitline1);
            this.panMain.Controls.Add(this.tlpWOrderCar);
            this.panMain.Controls.Add(this.ucSplitline2);
            this.panMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panMain.Location = new System.Drawing.Point(0, 115);
            this.panMain.Name = "panMain";
            this.panMain.Size = new System.Drawing.Size(1024, 593);
            this.panMain.TabIndex = 8;
            // 
            // shoppingCart
            // 
            this.shoppingCart.CartType = WELVOLIN.Controls.Controls.ShopingCartType.Sale;
            this.shoppingCart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.shoppingCart.IsAutoSelectFirst = true;
            this.shoppingCart.IsShowCheckBox = true;
            this.shoppingCart.IsShowHead = true;
            this.shoppingCart.Location = new System.Drawing.Point(0, 36);
            this.shoppingCart.Name = "shoppingCart";
            this.shoppingCart.Pager = null;
            this.shoppingCart.Size = new System.Drawing.Size(1024, 502);
            this.shoppingCart.Source = null;
            this.shoppingCart.TabIndex = 3;
            // 
            // panPager
            // 
            this.panPager.Controls.Add(this.pgcXmLst);
            this.panPager.Controls.Add(this.panPageInfo);
            this.panPager.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panPager.Location = new System.Drawing.Point(0, 538);
            this.panPager.Name = "panPager";
            this.panPager.Size = new System.Drawing.Size(1024, 54);
            this.panPager.TabIndex = 4;
            // 
            // pgcXmLst
            // 
            this.pgcXmLst.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pgcXmLst.Location = new System.Drawing.Point(12, 5);
            this.pgcXmLst.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pgcXmLst.Name = "pgcXmLst";
            this.pgcXmLst.PageIndex = 1;
            this.pgcXmLst.Size = new System.Drawing.Size(199, 45);
            this.pgcXmLst.Source = null;
            this.pgcXmLst.StartIndex = 0;
            this.pgcXmLst.TabIndex = 3;
            // 
            // panPageInfo
            // 
            this.panPageInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.panPageInfo.Controls.Add(this.lblPageCaption1);
            this.panPageInfo.Controls.Add(this.lblPageValue1);
            this.panPageInfo.Controls.Add(this.lblPageCaption2);
            this.panPageInfo.Controls.Add(this.lblPageValue2);
            this.panPageInfo.Controls.Add(this.lblPageCaption3);
            this.panPageInfo.Controls.Add(this.lblPageValue3);
            this.panPageInfo.Location = new System.Drawing.Point(217, -2);
            this.panPageInfo.Name = "panPageInfo";
            this.panPageInfo.Size = new System.Drawing.Size(807, 59);
            this.panPageInfo.TabIndex = 14;
            // 
            // lblPageCaption1
            // 
            this.lblPageCaption1.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblPageCaption1.Font = new System.Drawing.Font("微软雅黑", 15F);
            this.lblPageCaption1.ForeColor = System.Drawing.Color.Black;
            this.lblPageCaption1.Location = new System.Drawing.Point(362, 0);
            this.lblPageCaption1.Name = "lblPageCaption1";
            this.lblPageCaption1.Size = new System.Drawing.Size(55, 59);
            this.lblPageCaption1.TabIndex = 1;
            this.lblPageCaption1.Text = "";
            this.lblPageCaption1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPageValue1
            // 
            this.lblPageValue1.AutoSize = true;
            this.lblPageValue1.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblPageValue1.Font = new System.Drawing.Font("微软雅黑", 15F);
            this.lblPageValue1.ForeColor = System.Drawing.Color.Black;
            this.lblPageValue1.Location = new System.Drawing.Point(417, 0);
            this.lblPageValue1.MinimumSize = new System.Drawing.Size(80, 0);
            this.lblPageValue1.Name = "lblPageValue1";
            this.lblPageValue1.Padding = new System.Windows.Forms.Padding(0, 18, 10, 0);
            this.lblPageValue1.Size = new System.Drawing.Size(80, 44);
            this.lblPageValue1.TabIndex = 1;
            this.lblPageValue1.Text = "";
            this.lblPageValue1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPageCaption2
            // 
            this.lblPageCaption2.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblPageCaption2.Font = new System.Drawing.Font("微软雅黑", 15F);
            this.lblPageCaption2.ForeColor = System.Drawing.Color.Black;
            this.lblPageCaption2.Location = new System.Drawing.Point(497, 0);
            this.lblPageCaption2.Name = "lblPageCaption2";
            this.lblPageCaption2.Size = new System.Drawing.Size(55, 59);
            this.lblPageCaption2.TabIndex = 1;
            this.lblPageCaption2.Text = "";
            this.lblPageCaption2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPageValue2
            // 
            this.lblPageValue2.AutoSize = true;
            this.lblPageValue2.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblPageValue2.Font = new System.Drawing.Font("微软雅黑", 15F);
            this.lblPageValue2.ForeColor = System.Drawing.Color.Black;
            this.lblPageValue2.Location = new System.Drawing.Point(552, 0);
            this.lblPageValue2.MinimumSize = new System.Drawing.Size(100, 0);
            this.lblPageValue2.Name = "lblPageValue2";
            this.lblPageValue2.Padding = new System.Windows.Forms.Padding(0, 18, 10, 0);
            this.lblPageValue2.Size = new System.Drawing.Size(100, 44);
            this.lblPageValue2.TabIndex = 1;
            this.lblPageValue2.Text = "";
            this.lblPageValue2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPageCaption3
            // 
            this.lblPageCaption3.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblPageCaption3.Font = new System.Drawing.Font("微软雅黑", 15F);
            this.lblPageCaption3.ForeColor = System.Drawing.Color.Black;
            this.lblPageCaption3.Location = new System.Drawing.Point(652, 0);
            this.lblPageCaption3.Name = "lblPageCaption3";
            this.lblPageCaption3.Size = new System.Drawing.Size(55, 59);
            this.lblPageCaption3.TabIndex = 1;
            this.lblPageCaption3.Text = "";
            this.lblPageCaption3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPageValue3
            // 
            this.lblPageValue3.AutoSize = true;
            this.lblPageValue3.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblPageValue3.Font = new System.Drawing.Font("微软雅黑", 15F);
            this.lblPageValue3.ForeColor = System.Drawing.Color.Black;
            this.lblPageValue3.Location = new System.Drawing.Point(707, 0);
            this.lblPageValue3.MinimumSize = new System.Drawing.Size(100, 0);
            this.lblPageValue3.Name = "lblPageValue3";
            this.lblPageValue3.Padding = new System.Windows.Forms.Padding(0, 18, 10, 0);
            this.lblPageValue3.Size = new System.Drawing.Size(100, 44);
            this.lblPageValue3.TabIndex = 1;
            this.lblPageValue3.Text = "";
            this.lblPageValue3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ucSplitline1
            // 
            this.ucSplitline1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.ucSplitline1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucSplitline1.Location = new System.Drawing.Point(0, 35);
            this.ucSplitline1.Name = "ucSplitline1";
            this.ucSplitline1.Size = new System.Drawing.Size(1024, 1);
            this.ucSplitline1.TabIndex = 2;
            this.ucSplitline1.TabStop = false;
            // 
            // tlpWOrderCar
            // 
            this.tlpWOrderCar.BackColor = System.Drawing.Color.Transparent;
            this.tlpWOrderCar.ColumnCount = 7;
            this.tlpWOrderCar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpWOrderCar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tlpWOrderCar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpWOrderCar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpWOrderCar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpWOrderCar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpWOrderCar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tlpWOrderCar.Controls.Add(this.lblHeader1, 1, 0);
            this.tlpWOrderCar.Controls.Add(this.lblHeader6, 6, 0);
            this.tlpWOrderCar.Controls.Add(this.lblHeader5, 5, 0);
            this.tlpWOrderCar.Controls.Add(this.lblHeader4, 4, 0);
            this.tlpWOrderCar.Controls.Add(this.lblHeader3, 3, 0);
            this.tlpWOrderCar.Controls.Add(this.lblHeader2, 2, 0);
            this.tlpWOrderCar.Controls.Add(this.lblHeader0, 0, 0);
            this.tlpWOrderCar.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlpWOrderCar.Location = new System.Drawing.Point(0, 0);
            this.tlpWOrderCar.Name = "tlpWOrderCar";
            this.tlpWOrderCar.RowCount = 1;
            this.tlpWOrderCar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpWOrderCar.Size = new System.Drawing.Size(1024, 35);
            this.tlpWOrderCar.TabIndex = 1;
            // 
            // lblHeader1
            // 
            this.lblHeader1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeader1.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblHeader1.Location = new System.Drawing.Point(53, 0);
            this.lblHeader1.Name = "lblHeader1";
            this.lblHeader1.Size = new System.Drawing.Size(144, 35);
            this.lblHeader1.TabIndex = 10;
            this.lblHeader1.Text = "";
            this.lblHeader1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblHeader6
            // 
            this.lblHeader6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeader6.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblHeader6.Location = new System.Drawing.Point(827, 0);
            this.lblHeader6.Name = "lblHeader6";
            this.lblHeader6.Size = new System.Drawing.Size(194, 35);
            this.lblHeader6.TabIndex = 9;
            this.lblHeader6.Text = "";
            this.lblHeader6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblHeader5
            // 
            this.lblHeader5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeader5.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblHeader5.Location = new System.Drawing.Point(727, 0);
            this.lblHeader5.Name = "lblHeader5";
            this.lblHeader5.Size = new System.Drawing.Size(94, 35);
            this.lblHeader5.TabIndex = 6;
            this.lblHeader5.Text = "";
            this.lblHeader5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblHeader4
            // 
            this.lblHeader4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeader4.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblHeader4.Location = new System.Drawing.Point(627, 0);
            this.lblHeader4.Name = "lblHeader4";
            this.lblHeader4.Size = new System.Drawing.Size(94, 35);
            this.lblHeader4.TabIndex = 5;
            this.lblHeader4.Text = "";
            this.lblHeader4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblHeader3
            // 
            this.lblHeader3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeader3.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblHeader3.Location = new System.Drawing.Point(527, 0);
            this.lblHeader3.Name = "lblHeader3";
            this.lblHeader3.Size = new System.Drawing.Size(94, 35);
            this.lblHeader3.TabIndex = 4;
            this.lblHeader3.Text = "";
            this.lblHeader3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblHeader2
            // 
            this.lblHeader2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeader2.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblHeader2.Location = new System.Drawing.Point(203, 0);
            this.lblHeader2.Name = "lblHeader2";
            this.lblHeader2.Size = new System.Drawing.Size(318, 35);
            this.lblHeader2.TabIndex = 3;
            this.lblHeader2.Text = "";
            this.lblHeader2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblHeader0
            // 
            this.lblHeader0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeader0.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblHeader0.Location = new System.Drawing.Point(3, 0);
            this.lblHeader0.Name = "lblHeader0";
            this.lblHeader0.Size = new System.Drawing.Size(44, 35);
            this.lblHeader0.TabIndex = 8;
            this.lblHeader0.Text = "";
            this.lblHeader0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ucSplitline2
            // 
            this.ucSplitline2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.ucSplitline2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucSplitline2.Location = new System.Drawing.Point(0, 592);
            this.ucSplitline2.Name = "ucSplitline2";
            this.ucSplitline2.Size = new System.Drawing.Size(1024, 1);
            this.ucSplitline2.TabIndex = 4;
            this.ucSplitline2.TabStop = false;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FrmWOrderCar
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.panMain);
            this.Controls.Add(this.panSearch);
            this.Controls.Add(this.panBottom);
            this.FrmTitle = "-接车单开单-";
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmWOrderCar";
            this.Text = "FrmWOrderCar";
            this.Load += new System.EventHandler(this.FrmWOrderCar_Load);
            this.Controls.SetChildIndex(this.panBottom, 0);
            this.Controls.SetChildIndex(this.panSearch, 0);
            this.Controls.SetChildIndex(this.panMain, 0);
            this.panBottom.ResumeLayout(false);
            this.panTotal.ResumeLayout(false);
            this.panTotal.PerformLayout();
            this.panSearch.ResumeLayout(false);
            this.panMain.ResumeLayout(false);
            this.panPager.ResumeLayout(false);
            this.panPageInfo.ResumeLayout(false);
            this.panPageInfo.PerformLayout();
            this.tlpWOrderCar.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
