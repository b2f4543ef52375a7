/*
 * Applies a cash printer setting: with a preview refresh it redraws the preview panel and then
 * calls Common.InitPrinter, otherwise it only shows a save-success tip.
 */
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using WELVOLIN.POS.Helpers;
using WELVOLIN.Bll;
using WELVOLIN.Common.Helpers;
using WELVOLIN.Controls.Forms;
using WELVOLIN.Models;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using WELVOLIN.Utils;
using WELVOLIN.Controls;

namespace WELVOLIN.POS.Forms.Settings
{
    public partial class UCCashPrinter : UserControl
    {
        private void ApplyPrinterSetting(bool refreshPreview)
        {
            if (refreshPreview)
            {
                DrawToPreviewPanel();
                Common.InitPrinter();
            }
            else
            {
                // Only the non-refresh path confirms the save, so a refresh shows no tip.
                WELVOLIN.Controls.Forms.FrmTips.ShowTipsSuccess(FindForm(), StringDefine.SaveSuccessed);
            }
        }
    }
}
