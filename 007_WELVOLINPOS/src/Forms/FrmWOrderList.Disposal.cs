/*
 * Frees the form's held disposable field on explicit disposal, then defers to the base form.
 */
using System.Windows.Forms;
using WELVOLIN.Controls.Forms;

namespace WELVOLIN.POS.Forms
{
    public partial class FrmWOrderList : FrmTemp1
    {
        protected override void Dispose(bool disposing)
        {
            // Finalizer-path calls pass false and skip this step.
            if (disposing && OPLKKPFMELNKCNBBADBFFJIFNGFEGLFBEHFC != null)
            {
                OPLKKPFMELNKCNBBADBFFJIFNGFEGLFBEHFC.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
