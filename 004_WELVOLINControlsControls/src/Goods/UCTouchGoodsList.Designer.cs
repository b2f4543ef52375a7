namespace WELVOLIN.Controls.Controls.Goods
{
    partial class UCTouchGoodsList
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.FlowLayoutPanel flpTouch;
        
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
        
        private void InitializeComponent()
        {
            this.flpTouch = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // flpTouch
            // 
            this.flpTouch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpTouch.Location = new System.Drawing.Point(0, 0);
            this.flpTouch.Name = "flpTouch";
            this.flpTouch.Padding = new System.Windows.Forms.Padding(5);
            this.flpTouch.Size = new System.Drawing.Size(781, 624);
            this.flpTouch.TabIndex = 0;
            // 
            // UCTouchGoodsList
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.flpTouch);
            this.Name = "UCTouchGoodsList";
            this.Size = new System.Drawing.Size(781, 624);
            this.Resize += new System.EventHandler(this.UCTouchGoodsList_Resize);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
