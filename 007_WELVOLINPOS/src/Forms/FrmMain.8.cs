/*
 * Handles disposal and painting for the main form: it releases one held disposable member when the
 * form is disposed, and fills a panel's background with a blue gradient.
 */
using WELVOLIN.Bll;
using WELVOLIN.Common;
using WELVOLIN.POS.Global;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WELVOLIN.POS.Forms
{
    partial class FrmMain
    {
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Only runs on explicit disposal, not from the finalizer, and skips the call when the
            // field was never assigned.
            if (disposing && (OPLKKPFMELNKCNBBADBFFJIFNGFEGLFBEHFC != null))
            {
                OPLKKPFMELNKCNBBADBFFJIFNGFEGLFBEHFC.Dispose();
            }
            // Runs in both cases, after the member is released.
            base.Dispose(disposing);
        }
        #region 窗体设计器生成的代码
        private void panMenu_Paint(object sender, PaintEventArgs e)
        {
            // Blends from the same blue at alpha 150 to fully opaque, at a 20-degree angle.
            var brush = new LinearGradientBrush(BMPNMLFKAAALKKAHKMEMJFLNKNCDIJOABCKL.ClientRectangle, Color.FromArgb(150, 73, 119, 232), Color.FromArgb(73, 119, 232), 20f);
            e.Graphics.FillRectangle(brush, BMPNMLFKAAALKKAHKMEMJFLNKNCDIJOABCKL.ClientRectangle);
        }
    #endregion
    }
}
