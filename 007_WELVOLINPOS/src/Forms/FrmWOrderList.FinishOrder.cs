/*
 * Marks a work order as done through the API on a background delegate, then refreshes that order
 * from the server if the update succeeded. It then switches back to the form's thread to show a
 * success or failure tip.
 */
using WELVOLIN.Common.Loger;
using WELVOLIN.Controls;
using WELVOLIN.Controls.Controls;
using WELVOLIN.Controls.Forms;
using WELVOLIN.POS.Helpers;
using System;
using System.Windows.Forms;
using WELVOLIN.Models;
using WELVOLIN.Utils;

namespace WELVOLIN.POS.Forms
{
    public partial class FrmWOrderList : FrmTemp1
    {
        /// <summary>
        /// 完成工单
        /// </summary>
        void FinishWOrder(WOrderEntity source)
        {
            // The body runs asynchronously through BeginInvoke so the form stays responsive during
            // the network calls.
            new System.Action(delegate
            {
                try
                {
                    API_BaseEntity result = APIHelper.UpdateWOrderState(source.OrderNO, APIWOrderStatusPOS.done);
                    if (result.code == "SUCCESS")
                    {
                        APIHelper.GetWOrder(source.OrderNO);
                    }
                    // The tip and list refresh touch controls, so they are marshalled onto the
                    // form's thread.
                    ControlHelper.ThreadInvokerControl(this, new System.Action(delegate
                    {
                        if (result.code == "SUCCESS")
                        {
                            FrmTips.ShowTipsSuccess(this, "操作成功");
                            // Reloads the currently selected order category so the completed
                            // order's new state appears.
                            this.ShowItem(this.pageOrderType.SelectItem);
                        }
                        else
                        {
                            FrmTips.ShowTipsError(this, "操作失败");
                        }
                    }));
                }
                catch (Exception ex)
                {
                    LogFactory.FileLoger.WriteError("更新工单状态异常", ex);
                    FrmTips.ShowTipsError(this, "更新工单状态异常：" + ex.Message);
                }
            }).BeginInvoke(null, null);
        }
    }
}
