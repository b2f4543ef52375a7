using Updater.Properties;

namespace Updater
{
    public partial class FrmUpdate : FrmBase
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmUpdate));
            this.panelMain = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.processExt = new ProcessExt();
            this.lblPercent = new System.Windows.Forms.Label();
            this.lblMsg = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            this.panelMain.BackgroundImage = Resources.UpdateBackground;
            this.panelMain.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panelMain.Controls.Add(this.panel4);
            this.panelMain.Controls.Add(this.panel3);
            this.panelMain.Controls.Add(this.panel2);
            this.panelMain.Controls.Add(this.panel1);
            this.panelMain.Location = new System.Drawing.Point(69, 29);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(327, 180);
            this.panelMain.TabIndex = 0;
            // 
            // panel4
            // 
            this.panel4.Location = new System.Drawing.Point(110, 151);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(26, 26);
            this.panel4.TabIndex = 3;
            this.panel4.Visible = false;
            // 
            // panel3
            // 
            this.panel3.Location = new System.Drawing.Point(251, 65);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(26, 26);
            this.panel3.TabIndex = 2;
            this.panel3.Visible = false;
            // 
            // panel2
            // 
            this.panel2.Location = new System.Drawing.Point(61, 25);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(26, 26);
            this.panel2.TabIndex = 1;
            this.panel2.Visible = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BackgroundImage = Resources.Loading;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel1.Location = new System.Drawing.Point(142, 126);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(36, 40);
            this.panel1.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft YaHei", 20F);
            this.lblTitle.ForeColor = System.Drawing.Color.Gray;
            this.lblTitle.Location = new System.Drawing.Point(63, 220);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(339, 35);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "Updating";
            // 
            // processExt
            // 
            this.processExt.BackColor = System.Drawing.Color.Gainsboro;
            this.processExt.ConerRadius = 5;
            this.processExt.FillColor = System.Drawing.Color.Gainsboro;
            this.processExt.Font = new System.Drawing.Font("Microsoft YaHei", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.processExt.IsShowRect = false;
            this.processExt.IsShowRegion = true;
            this.processExt.Location = new System.Drawing.Point(69, 291);
            this.processExt.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.processExt.MaxValue = 100;
            this.processExt.Name = "processExt";
            this.processExt.RectColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.processExt.RectWidth = 1;
            this.processExt.Size = new System.Drawing.Size(327, 15);
            this.processExt.TabIndex = 2;
            this.processExt.Value = 0;
            // 
            // lblPercent
            // 
            this.lblPercent.AutoSize = true;
            this.lblPercent.Font = new System.Drawing.Font("Microsoft YaHei", 12F);
            this.lblPercent.ForeColor = System.Drawing.Color.Gray;
            this.lblPercent.Location = new System.Drawing.Point(217, 318);
            this.lblPercent.Name = "lblPercent";
            this.lblPercent.Size = new System.Drawing.Size(31, 18);
            this.lblPercent.TabIndex = 3;
            this.lblPercent.Text = "0%";
            this.lblPercent.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblMsg
            // 
            this.lblMsg.AutoSize = true;
            this.lblMsg.ForeColor = System.Drawing.Color.Gray;
            this.lblMsg.Location = new System.Drawing.Point(77, 266);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(0, 17);
            this.lblMsg.TabIndex = 4;
            // 
            // timer1
            // 
            this.timer1.Interval = 200;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FrmUpdate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(465, 357);
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.lblPercent);
            this.Controls.Add(this.processExt);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.panelMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsFullSize = false;
            this.IsShowRegion = true;
            this.Name = "FrmUpdate";
            this.Redraw = true;
            this.Text = "Update";
            this.Load += new System.EventHandler(this.FrmUpdate_Load);
            this.VisibleChanged += new System.EventHandler(this.FrmUpdate_VisibleChanged);
            this.panelMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.Label lblTitle;
        private ProcessExt processExt;
        private System.Windows.Forms.Label lblPercent;
        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
    }
}
