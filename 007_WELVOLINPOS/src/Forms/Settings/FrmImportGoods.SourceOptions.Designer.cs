namespace WELVOLIN.POS.Forms.Settings
{
    partial class FrmImportGoods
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.SuspendLayout();
            // 
            // ucTextBoxEx1
            // 
            this.ucTextBoxEx1.DecLength = 0;
            this.ucTextBoxEx1.FillColor = System.Drawing.Color.White;
            this.ucTextBoxEx1.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.ucTextBoxEx1.InputType = WELVOLIN.Controls.Controls.TextInputType.NotControl;
            this.ucTextBoxEx1.IsFocusColor = true;
            this.ucTextBoxEx1.IsShowClearBtn = false;
            this.ucTextBoxEx1.IsShowKeyboard = true;
            this.ucTextBoxEx1.IsShowSearchBtn = false;
            this.ucTextBoxEx1.KeyBoardType = WELVOLIN.Controls.Controls.KeyBoardType.All;
            this.ucTextBoxEx1.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.ucTextBoxEx1.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ucTextBoxEx1.Padding = new System.Windows.Forms.Padding(10, 2, 10, 2);
            this.ucTextBoxEx1.PromptColor = System.Drawing.Color.Gray;
            this.ucTextBoxEx1.PromptFont = new System.Drawing.Font("微软雅黑", 9F);
            this.ucTextBoxEx1.PromptText = "";
            this.ucTextBoxEx1.RegexPattern = "";
            // 
            // ucComboBox1
            // 
            this.ucComboBox1.AutoSize = true;
            this.ucComboBox1.BackColorExt = System.Drawing.Color.White;
            this.ucComboBox1.DropPanelHeight = 110;
            this.ucComboBox1.ItemWidth = 60;
            this.ucComboBox1.SelectedIndex = -1;
            this.ucComboBox1.TextValue = "";
            // 
            // ucCheckBox1
            // 
            this.ucCheckBox1.AutoSize = true;
            this.ucCheckBox1.Checked = false;
            this.ucCheckBox1.FillColor = System.Drawing.Color.White;
            this.ucCheckBox1.SNAPAY_FORECOLOR = System.Drawing.Color.Black;
            this.ucCheckBox1.SNAPAY_Size = 10;
            this.ucCheckBox1.SNAPAY_TEXT = "";
            this.ucCheckBox1.TextValue = "";
            // 
            // FrmImportGoods
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 200);
            this.FrmTitle = null;
            this.Name = "FrmImportGoods";
            this.Load += new System.EventHandler(this.FrmImportGoods_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
