using System;
using WELVOLIN.Controls;
using System.ComponentModel;
using System.Windows.Forms;
using WELVOLIN.DBUpdater;
namespace WELVOLIN.POS.Forms
{
    public partial class FrmShift : WELVOLIN.Controls.Forms.FrmWithTitle
    {
        
        //Component overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }
        
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox txtQrCode;
        private System.Windows.Forms.Timer Timer1;
        private void timer1_Tick(System.Object sender, System.EventArgs e)
        {
            ActiveControl = txtQrCode;
        }

        private void FrmShift_VisibleChanged(System.Object sender, System.EventArgs e)
        {
            Timer1.Enabled = Visible;
        }
    }
}
