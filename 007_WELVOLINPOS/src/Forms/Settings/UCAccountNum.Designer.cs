namespace WELVOLIN.POS.Forms.Settings
{
    partial class UCAccountNum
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnLoginOut = new WELVOLIN.Controls.Controls.UCBtnExt();
            this.btnLoginExit = new WELVOLIN.Controls.Controls.UCBtnExt();
            this.btnSyncSource = new WELVOLIN.Controls.Controls.UCBtnExt();
            this.lblAccount = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnLoginExit
            // 
            this.btnLoginExit.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnLoginExit.BackColor = System.Drawing.Color.Transparent;
            this.btnLoginExit.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnLoginExit.BtnFont = new System.Drawing.Font("微软雅黑", 18F);
            this.btnLoginExit.BtnForeColor = System.Drawing.Color.White;
            this.btnLoginExit.BtnText = "退出当前账号";
            this.btnLoginExit.ConerRadius = 5;
            this.btnLoginExit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLoginExit.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(119)))), ((int)(((byte)(232)))));
            this.btnLoginExit.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnLoginExit.IsRadius = true;
            this.btnLoginExit.IsShowRect = true;
            this.btnLoginExit.IsShowTips = false;
            this.btnLoginExit.Location = new System.Drawing.Point(165, 191);
            this.btnLoginExit.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnLoginExit.Name = "btnLoginExit";
            this.btnLoginExit.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.btnLoginExit.RectWidth = 1;
            this.btnLoginExit.Size = new System.Drawing.Size(184, 72);
            this.btnLoginExit.TabIndex = 4;
            this.btnLoginExit.TipsText = "";
            this.btnLoginExit.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnLoginExit_MouseDown);
            // 
            // btnSyncSource
            // 
            this.btnSyncSource.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnSyncSource.BackColor = System.Drawing.Color.Transparent;
            this.btnSyncSource.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnSyncSource.BtnFont = new System.Drawing.Font("微软雅黑", 18F);
            this.btnSyncSource.BtnForeColor = System.Drawing.Color.White;
            this.btnSyncSource.BtnText = "同步基础资料";
            this.btnSyncSource.ConerRadius = 5;
            this.btnSyncSource.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSyncSource.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(119)))), ((int)(((byte)(232)))));
            this.btnSyncSource.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSyncSource.IsRadius = true;
            this.btnSyncSource.IsShowRect = true;
            this.btnSyncSource.IsShowTips = false;
            this.btnSyncSource.Location = new System.Drawing.Point(165, 307);
            this.btnSyncSource.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnSyncSource.Name = "btnSyncSource";
            this.btnSyncSource.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.btnSyncSource.RectWidth = 1;
            this.btnSyncSource.Size = new System.Drawing.Size(184, 72);
            this.btnSyncSource.TabIndex = 5;
            this.btnSyncSource.TipsText = "";
            this.btnSyncSource.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnSyncSource_MouseDown);
            // 
            // btnLoginOut
            // 
            this.btnLoginOut.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnLoginOut.BackColor = System.Drawing.Color.Transparent;
            this.btnLoginOut.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnLoginOut.BtnFont = new System.Drawing.Font("微软雅黑", 18F);
            this.btnLoginOut.BtnForeColor = System.Drawing.Color.White;
            this.btnLoginOut.BtnText = "退出登录";
            this.btnLoginOut.ConerRadius = 5;
            this.btnLoginOut.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLoginOut.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.btnLoginOut.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnLoginOut.IsRadius = true;
            this.btnLoginOut.IsShowRect = true;
            this.btnLoginOut.IsShowTips = false;
            this.btnLoginOut.Location = new System.Drawing.Point(165, 86);
            this.btnLoginOut.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnLoginOut.Name = "btnLoginOut";
            this.btnLoginOut.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.btnLoginOut.RectWidth = 1;
            this.btnLoginOut.Size = new System.Drawing.Size(184, 72);
            this.btnLoginOut.TabIndex = 3;
            this.btnLoginOut.TipsText = "";
            this.btnLoginOut.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnLoginOut_MouseDown);
            // 
            // lblAccount
            // 
            this.lblAccount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAccount.Font = new System.Drawing.Font("微软雅黑", 18F);
            this.lblAccount.ForeColor = System.Drawing.Color.Gray;
            this.lblAccount.Location = new System.Drawing.Point(3, 29);
            this.lblAccount.Name = "lblAccount";
            this.lblAccount.Size = new System.Drawing.Size(509, 31);
            this.lblAccount.TabIndex = 6;
            this.lblAccount.Text = "";
            this.lblAccount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UCAccountNum
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblAccount);
            this.Controls.Add(this.btnSyncSource);
            this.Controls.Add(this.btnLoginExit);
            this.Controls.Add(this.btnLoginOut);
            this.Name = "UCAccountNum";
            this.Size = new System.Drawing.Size(515, 475);
            this.Load += new System.EventHandler(this.UCAccountNum_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private WELVOLIN.Controls.Controls.UCBtnExt btnLoginOut;
        private WELVOLIN.Controls.Controls.UCBtnExt btnLoginExit;
        private WELVOLIN.Controls.Controls.UCBtnExt btnSyncSource;
        private System.Windows.Forms.Label lblAccount;
    }
}
