/*
 * Shows the loaded import entity's source type on the form by checking the matching radio button,
 * and offers a helper that shows the import warning tip.
 */
using WELVOLIN.Controls.Controls;
using WELVOLIN.Controls.Forms;
using System.Windows.Forms;

namespace WELVOLIN.POS.Forms.Settings
{
    public partial class FrmImportGoods : FrmTemp1
    {
        private void SelectSourceTypeOption()
        {
            // With no entity loaded, no button is touched.
            if (importJsonEntity == null)
            {
                return;
            }
            // Source types are compared exactly; a value matching none of the three leaves every
            // button as it was.
            if (importJsonEntity.SourceType == "SOURCE_TYPE_A")
            {
                // Clearing first makes the button go from false to true even when it was already
                // checked.
                uiRdoStoneCard.Checked = false;
                uiRdoStoneCard.Checked = true;
            }
            else if (importJsonEntity.SourceType == "SOURCE_TYPE_B")
            {
                uiRdoRedReceive.Checked = false;
                uiRdoRedReceive.Checked = true;
            }
            else if (importJsonEntity.SourceType == "SOURCE_TYPE_C")
            {
                uiRdoOtherSource.Checked = false;
                uiRdoOtherSource.Checked = true;
            }
        }

        private void ShowImportWarning()
        {
            FrmTips.ShowTipsWarning(this, "IMPORT_WARNING");
        }
    }
}
