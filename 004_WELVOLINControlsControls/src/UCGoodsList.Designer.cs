namespace WELVOLIN.Controls.Controls
{
    partial class UCGoodsList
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.flpAll = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // flpAll
            // 
            this.flpAll.AutoScroll = true;
            this.flpAll.BackgroundImage = global::WELVOLIN.Controls.Properties.Resources.NoData;
            this.flpAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.flpAll.Location = new System.Drawing.Point(0, 0);
            this.flpAll.Name = "flpAll";
            this.flpAll.Size = new System.Drawing.Size(759, 592);
            this.flpAll.TabIndex = 0;
            // 
            // UCGoodsList
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.flpAll);
            this.DoubleBuffered = true;
            this.Name = "UCGoodsList";
            this.Size = new System.Drawing.Size(759, 592);
            this.Load += new System.EventHandler(this.UCGoodsList_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flpAll;
    }
}
