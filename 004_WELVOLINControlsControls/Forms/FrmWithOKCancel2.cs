namespace WELVOLIN.Controls.Forms
{
    /// <summary>The full-screen OK/Cancel dialog (hang-up and member screens); its subclasses add their own buttons to the bottom bar, panel2.</summary>
    public class FrmWithOKCancel2 : FrmWithOKCancel1
    {
    }
}
