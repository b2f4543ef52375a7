namespace WELVOLIN.POS.Forms.Settings
{
    partial class UCCashPrinter
    {
        #pragma warning disable 1591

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
            this.flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.TimerInit = new System.Windows.Forms.Timer(this.components);
            this.btnTest = new WELVOLIN.Controls.Controls.UCBtnExt();
            this.SuspendLayout();
            // 
            // flowLayoutPanel
            // 
            this.flowLayoutPanel.AutoSize = true;
            this.flowLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel.BackgroundImage = global::WELVOLIN.POS.Properties.Resources._132_png;
            this.flowLayoutPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.flowLayoutPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flowLayoutPanel.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel.MinimumSize = new System.Drawing.Size(850, 300);
            this.flowLayoutPanel.Name = "flowLayoutPanel";
            this.flowLayoutPanel.Size = new System.Drawing.Size(990, 426);
            this.flowLayoutPanel.TabIndex = 45;
            // 
            // TimerInit
            // 
            this.TimerInit.Interval = 10;
            // 
            // btnTest
            // 
            this.btnTest.BackColor = System.Drawing.Color.Transparent;
            this.btnTest.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnTest.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnTest.BtnFont = new System.Drawing.Font("微软雅黑", 12F);
            this.btnTest.BtnForeColor = System.Drawing.Color.Black;
            this.btnTest.BtnText = "测试";
            this.btnTest.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTest.IsShowTips = true;
            this.btnTest.Location = new System.Drawing.Point(864, 388);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(129, 41);
            this.btnTest.TabIndex = 46;
            this.btnTest.TipsText = "";
            this.btnTest.BtnClick += new System.EventHandler(this.OnTest);
            // 
            // UCCashPrinter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.btnTest);
            this.Controls.Add(this.flowLayoutPanel);
            this.Name = "UCCashPrinter";
            this.Size = new System.Drawing.Size(996, 435);
            this.Load += new System.EventHandler(this.OnLoad);
            this.VisibleChanged += new System.EventHandler(this.OnVisibleChanged);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.FlowLayoutPanel flowLayoutPanel;
        private System.Windows.Forms.Timer TimerInit;
        private Controls.Controls.UCBtnExt btnTest;
    }
}
