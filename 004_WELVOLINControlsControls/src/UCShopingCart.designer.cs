namespace WELVOLIN.Controls.Controls
{
    public partial class UCShopingCart
    {
        private System.ComponentModel.IContainer components = null;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.SuspendLayout();
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            base.Name = (string)GNLMOCJGBDCGBMDKABJLMLFNKDHCIPNFPHFN.KDCBGDCBCAPMLPPKAJEJHDAMKOBGHJMHFHOJ.KX0HrYNeb(2282);
            base.Size = new System.Drawing.Size(592, 455);
            base.Load += this.UCShopingCart_Load;
            base.Resize += this.UCShopingCart_Resize;
            this.ResumeLayout(false);
        }
    }
}
