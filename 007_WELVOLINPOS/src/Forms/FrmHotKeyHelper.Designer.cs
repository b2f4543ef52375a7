using System.Windows.Forms;
using WELVOLIN.Controls.Forms;
namespace WELVOLIN.POS.Forms
{
    partial class FrmHotKeyHelper : FrmWithTitle
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private FlowLayoutPanel FlowLayoutPanel1;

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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHotKeyHelper));
            this.FlowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // FlowLayoutPanel1
            // 
            this.FlowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FlowLayoutPanel1.Location = new System.Drawing.Point(0, 61);
            this.FlowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.FlowLayoutPanel1.Name = "FlowLayoutPanel1";
            this.FlowLayoutPanel1.Size = new System.Drawing.Size(583, 528);
            this.FlowLayoutPanel1.TabIndex = 6;
            // 
            // FrmHotKeyHelper
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(583, 589);
            this.Controls.Add(this.FlowLayoutPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsLoseFocusClose = true;
            this.IsShowCloseBtn = true;
            this.Name = "FrmHotKeyHelper";
            this.Text = "FrmHotKeyHelper";
            this.Title = "快捷键信息";
            this.Load += new System.EventHandler(this.FrmHotKeyHelper_Load);
            this.Controls.SetChildIndex(this.FlowLayoutPanel1, 0);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
