/*
 * Clears the selected barcode weight scale's data, logs the action, and on success clears that
 * scale's download record and reloads. The outcome is then shown through the control's UI-thread
 * helper. A successful clear also empties the pending goods list and rebinds the grid.
 */
using WELVOLIN.Common.Loger;
using WELVOLIN.Common.WeightScale.BarCodeWeightScale;
using WELVOLIN.Controls;
using WELVOLIN.Controls.Forms;
using WELVOLIN.Utils;
using System;

namespace WELVOLIN.POS.Forms.Settings
{
    public partial class FrmDownWeightScale : FrmTemp1
    {
        private void btnDown_Click(object sender, EventArgs e)
        {
            IBarCodeWeightScale scale = BarCodeWeightScale.CreateScale(_selectWeight.WeightScaleIP, _selectWeight.WeightScalePort);
            Action action = delegate
            {
                // The result is captured here so the nested UI delegate below can choose between
                // the success and error tips.
                bool flag = scale.ClearSource(_selectWeight.WeightScaleIP, _selectWeight.WeightScalePort);
                LogFactory.DBLoger.Write("下载条码秤", "信息", Helpers.Common.LoginUser.UseName, null);
                if (flag)
                {
                    ExcuteResultMsg<bool> result = _clear.ClearDownLoad(_selectWeight.ID);
                    if (result.Code != ResultCode.Success)
                    {
                        // Returning here skips the reload and the UI update, so the scale stays
                        // cleared while its download record does not.
                        FrmTips.ShowTipsError(this, "" + result.ErrorMsg);
                        return;
                    }
                    ReloadWdightDown();
                }
                ControlHelper.ThreadInvokerControl(this, delegate
                {
                    if (flag)
                    {
                        FrmTips.ShowTipsSuccess(this, "");
                        _downGoods.Clear();
                        // Setting the data source to null and back to the same object forces the
                        // grid to rebind and redraw its rows.
                        object dataSource = Dgv.DataSource;
                        Dgv.DataSource = null;
                        Dgv.DataSource = dataSource;
                    }
                    else
                    {
                        FrmTips.ShowTipsError(this, "");
                    }
                });
            };
            ControlHelper.ThreadInvokerControl(this, action);
        }
    }
}
