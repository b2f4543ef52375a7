namespace WELVOLIN.Controls.Controls
{
    partial class UCOrderListItem
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 自动生成代码

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ucSplitLine = new WELVOLIN.Controls.Controls.UCSplitLine_H();
            this.lblUser = new System.Windows.Forms.Label();
            this.lblOrderNo = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.lblUserTitle = new System.Windows.Forms.Label();
            this.lblMoney = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // ucSplitLine
            // 
            this.ucSplitLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.ucSplitLine.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucSplitLine.Location = new System.Drawing.Point(0, 95);
            this.ucSplitLine.Name = "ucSplitLine";
            this.ucSplitLine.Size = new System.Drawing.Size(405, 1);
            this.ucSplitLine.TabIndex = 6;
            this.ucSplitLine.TabStop = false;
            // 
            // lblUser
            // 
            this.lblUser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblUser.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblUser.Location = new System.Drawing.Point(51, 45);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(237, 25);
            this.lblUser.TabIndex = 5;
            this.lblUser.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblUser.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Item_MouseDown);
            // 
            // lblOrderNo
            // 
            this.lblOrderNo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblOrderNo.Font = new System.Drawing.Font("微软雅黑", 18F);
            this.lblOrderNo.Image = global::WELVOLIN.Controls.Properties.Resources.ReturnOrder;
            this.lblOrderNo.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblOrderNo.Location = new System.Drawing.Point(0, 0);
            this.lblOrderNo.Name = "lblOrderNo";
            this.lblOrderNo.Size = new System.Drawing.Size(405, 45);
            this.lblOrderNo.TabIndex = 1;
            this.lblOrderNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblOrderNo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Item_MouseDown);
            // 
            // lblDate
            // 
            this.lblDate.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblDate.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblDate.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDate.Location = new System.Drawing.Point(0, 70);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(405, 25);
            this.lblDate.TabIndex = 4;
            this.lblDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDate.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Item_MouseDown);
            // 
            // lblUserTitle
            // 
            this.lblUserTitle.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblUserTitle.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblUserTitle.Location = new System.Drawing.Point(0, 45);
            this.lblUserTitle.Name = "lblUserTitle";
            this.lblUserTitle.Size = new System.Drawing.Size(51, 25);
            this.lblUserTitle.TabIndex = 2;
            this.lblUserTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblUserTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Item_MouseDown);
            // 
            // lblMoney
            // 
            this.lblMoney.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblMoney.Font = new System.Drawing.Font("微软雅黑", 15F);
            this.lblMoney.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(119)))), ((int)(((byte)(232)))));
            this.lblMoney.Location = new System.Drawing.Point(288, 45);
            this.lblMoney.Name = "lblMoney";
            this.lblMoney.Size = new System.Drawing.Size(117, 25);
            this.lblMoney.TabIndex = 3;
            this.lblMoney.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblMoney.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Item_MouseDown);
            // 
            // UCOrderListItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblUser);
            this.Controls.Add(this.lblMoney);
            this.Controls.Add(this.lblUserTitle);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.lblOrderNo);
            this.Controls.Add(this.ucSplitLine);
            this.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
            this.MaximumSize = new System.Drawing.Size(0, 96);
            this.MinimumSize = new System.Drawing.Size(0, 96);
            this.Name = "UCOrderListItem";
            this.Size = new System.Drawing.Size(405, 96);
            this.ResumeLayout(false);

        }

        #endregion Auto Generated

        private UCSplitLine_H ucSplitLine;
        private System.Windows.Forms.Label lblUser;
        private System.Windows.Forms.Label lblOrderNo;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.Label lblUserTitle;
        private System.Windows.Forms.Label lblMoney;
    }
}
