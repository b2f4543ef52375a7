using WELVOLIN.POS.Properties;

namespace WELVOLIN.POS.Forms
{
    partial class FrmGoodsWeigh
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmGoodsWeigh));
            this.lblWeigh1 = new System.Windows.Forms.Label();
            this.lblWeigh = new System.Windows.Forms.Label();
            this.txtMoney = new WELVOLIN.Controls.Controls.UCTextBoxEx();
            this.txtWeigh = new WELVOLIN.Controls.Controls.UCTextBoxEx();
            this.ucqianKeyBoard = new WELVOLIN.Controls.Controls.UCKeyBorderNum();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.lblWeightPrice = new System.Windows.Forms.Label();
            this.lblWeightPrice2 = new System.Windows.Forms.Label();
            this.btnGetWeigh = new WELVOLIN.Controls.Controls.UCBtnExt();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lblWeightPrice);
            this.panel3.Controls.Add(this.ucqianKeyBoard);
            this.panel3.Controls.Add(this.lblWeightPrice2);
            this.panel3.Controls.Add(this.btnGetWeigh);
            this.panel3.Controls.Add(this.txtWeigh);
            this.panel3.Controls.Add(this.txtMoney);
            this.panel3.Controls.Add(this.lblWeigh);
            this.panel3.Controls.Add(this.lblWeigh1);
            this.panel3.Size = new System.Drawing.Size(520, 367);
            // 
            // lblWeigh1
            // 
            this.lblWeigh1.AutoSize = true;
            this.lblWeigh1.Font = new System.Drawing.Font("Arial", 12F);
            this.lblWeigh1.Location = new System.Drawing.Point(46, 24);
            this.lblWeigh1.Name = "lblWeigh1";
            this.lblWeigh1.Size = new System.Drawing.Size(58, 21);
            this.lblWeigh1.TabIndex = 0;
            this.lblWeigh1.Text = "金额";
            // 
            // lblWeigh
            // 
            this.lblWeigh.AutoSize = true;
            this.lblWeigh.Font = new System.Drawing.Font("Arial", 12F);
            this.lblWeigh.Location = new System.Drawing.Point(46, 77);
            this.lblWeigh.Name = "lblWeigh";
            this.lblWeigh.Size = new System.Drawing.Size(58, 21);
            this.lblWeigh.TabIndex = 0;
            this.lblWeigh.Text = "重量";
            // 
            // txtMoney
            // 
            this.txtMoney.BackColor = System.Drawing.Color.Transparent;
            this.txtMoney.ConerRadius = 5;
            this.txtMoney.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtMoney.DecLength = 2;
            this.txtMoney.FillColor = System.Drawing.Color.White;
            this.txtMoney.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtMoney.InputText = "";
            this.txtMoney.InputType = WELVOLIN.Controls.Controls.TextInputType.PositivePointFloat;
            this.txtMoney.IsFocusColor = true;
            this.txtMoney.IsRadius = true;
            this.txtMoney.IsShowClearBtn = true;
            this.txtMoney.IsShowKeyboard = false;
            this.txtMoney.IsShowRect = true;
            this.txtMoney.IsShowSearchBtn = false;
            this.txtMoney.KeyBoardType = WELVOLIN.Controls.Controls.KeyBoardType.Number;
            this.txtMoney.Location = new System.Drawing.Point(111, 12);
            this.txtMoney.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtMoney.MaxValue = 1000000M;
            this.txtMoney.MinValue = -1000000M;
            this.txtMoney.Name = "txtMoney";
            this.txtMoney.Padding = new System.Windows.Forms.Padding(5);
            this.txtMoney.PromptColor = System.Drawing.Color.Gray;
            this.txtMoney.PromptFont = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtMoney.PromptText = "";
            this.txtMoney.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.txtMoney.RectWidth = 1;
            this.txtMoney.RegexPattern = "";
            this.txtMoney.Size = new System.Drawing.Size(363, 42);
            this.txtMoney.TabIndex = 1;
            // 
            // txtWeigh
            // 
            this.txtWeigh.BackColor = System.Drawing.Color.Transparent;
            this.txtWeigh.ConerRadius = 5;
            this.txtWeigh.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtWeigh.DecLength = 3;
            this.txtWeigh.Enabled = false;
            this.txtWeigh.FillColor = System.Drawing.Color.White;
            this.txtWeigh.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtWeigh.InputText = "";
            this.txtWeigh.InputType = WELVOLIN.Controls.Controls.TextInputType.UnsignNumber;
            this.txtWeigh.IsFocusColor = true;
            this.txtWeigh.IsRadius = true;
            this.txtWeigh.IsShowClearBtn = false;
            this.txtWeigh.IsShowKeyboard = false;
            this.txtWeigh.IsShowRect = true;
            this.txtWeigh.IsShowSearchBtn = false;
            this.txtWeigh.KeyBoardType = WELVOLIN.Controls.Controls.KeyBoardType.UCKeyBorderAll_Num;
            this.txtWeigh.Location = new System.Drawing.Point(111, 66);
            this.txtWeigh.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtWeigh.MaxValue = 1000000M;
            this.txtWeigh.MinValue = -1000000M;
            this.txtWeigh.Name = "txtWeigh";
            this.txtWeigh.Padding = new System.Windows.Forms.Padding(5);
            this.txtWeigh.PromptColor = System.Drawing.Color.Gray;
            this.txtWeigh.PromptFont = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtWeigh.PromptText = "";
            this.txtWeigh.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.txtWeigh.RectWidth = 1;
            this.txtWeigh.RegexPattern = "";
            this.txtWeigh.Size = new System.Drawing.Size(273, 42);
            this.txtWeigh.TabIndex = 2;
            // 
            // ucqianKeyBoard
            // 
            this.ucqianKeyBoard.BackColor = System.Drawing.Color.White;
            this.ucqianKeyBoard.Location = new System.Drawing.Point(48, 143);
            this.ucqianKeyBoard.Name = "ucqianKeyBoard";
            this.ucqianKeyBoard.Size = new System.Drawing.Size(424, 218);
            this.ucqianKeyBoard.TabIndex = 3;
            this.ucqianKeyBoard.TabStop = false;
            this.ucqianKeyBoard.UseCustomEvent = false;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // lblWeightPrice
            // 
            this.lblWeightPrice.AutoSize = true;
            this.lblWeightPrice.Font = new System.Drawing.Font("Arial", 12F);
            this.lblWeightPrice.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(119)))), ((int)(((byte)(232)))));
            this.lblWeightPrice.Location = new System.Drawing.Point(225, 115);
            this.lblWeightPrice.Name = "lblWeightPrice";
            this.lblWeightPrice.Size = new System.Drawing.Size(67, 21);
            this.lblWeightPrice.TabIndex = 8;
            this.lblWeightPrice.Text = "*0kg=0";
            // 
            // lblWeightPrice2
            // 
            this.lblWeightPrice2.Font = new System.Drawing.Font("Arial", 12F);
            this.lblWeightPrice2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(119)))), ((int)(((byte)(232)))));
            this.lblWeightPrice2.Image = Properties.Resources.lock_close;
            this.lblWeightPrice2.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblWeightPrice2.Location = new System.Drawing.Point(113, 111);
            this.lblWeightPrice2.Name = "lblWeightPrice2";
            this.lblWeightPrice2.Size = new System.Drawing.Size(59, 29);
            this.lblWeightPrice2.TabIndex = 7;
            this.lblWeightPrice2.Text = "kg*0=0";
            this.lblWeightPrice2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnGetWeigh
            // 
            this.btnGetWeigh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGetWeigh.BackColor = System.Drawing.Color.Transparent;
            this.btnGetWeigh.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnGetWeigh.BtnFont = new System.Drawing.Font("Arial", 13F);
            this.btnGetWeigh.BtnForeColor = System.Drawing.Color.White;
            this.btnGetWeigh.BtnText = "";
            this.btnGetWeigh.ConerRadius = 5;
            this.btnGetWeigh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGetWeigh.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(59)))));
            this.btnGetWeigh.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnGetWeigh.IsRadius = true;
            this.btnGetWeigh.IsShowRect = true;
            this.btnGetWeigh.IsShowTips = false;
            this.btnGetWeigh.Location = new System.Drawing.Point(405, 68);
            this.btnGetWeigh.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.btnGetWeigh.Name = "btnGetWeigh";
            this.btnGetWeigh.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(59)))));
            this.btnGetWeigh.RectWidth = 1;
            this.btnGetWeigh.Size = new System.Drawing.Size(69, 36);
            this.btnGetWeigh.TabIndex = 2;
            this.btnGetWeigh.TabStop = false;
            this.btnGetWeigh.TipsText = "";
            this.btnGetWeigh.BtnClick += new System.EventHandler(this.btnGetWeigh_BtnClick);
            // 
            // FrmGoodsWeigh
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(520, 491);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmGoodsWeigh";
            this.RegionRadius = 10;
            this.Text = "FrmGoodsWeigh";
            this.Title = "称重";
            this.VisibleChanged += new System.EventHandler(this.FrmGoodsWeigh_VisibleChanged);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Controls.Controls.UCTextBoxEx txtMoney;
        private System.Windows.Forms.Label lblWeigh;
        private System.Windows.Forms.Label lblWeigh1;
        private Controls.Controls.UCTextBoxEx txtWeigh;
        private Controls.Controls.UCKeyBorderNum ucqianKeyBoard;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label lblWeightPrice;
        private System.Windows.Forms.Label lblWeightPrice2;
        private Controls.Controls.UCBtnExt btnGetWeigh;
    }
}
