/*
 * Lets the user mark the selected work order in the "mine" list as done or cancelled. Each button
 * handler copies the selected item's Source, then sends a state change via
 * APIHelper.UpdateWOrderState on a background Task. It writes a database log entry and posts the
 * result tip back to the UI thread. A result code of "0000" counts as success; exceptions go to
 * the file log and are shown as an error tip.
 */
using WELVOLIN.Common.Loger;
using WELVOLIN.Controls;
using WELVOLIN.Controls.Enums;
using WELVOLIN.Controls.Forms;
using WELVOLIN.POS.Helpers;
using System;
using System.Windows.Forms;

namespace WELVOLIN.POS.Forms
{
    public partial class FrmWOrderList : FrmTemp1
    {
        #region 完成
        /// <summary>
        /// Does nothing when no item is selected; otherwise the request runs off the UI thread.
        /// </summary>
        private void btnDone_Click(object sender, EventArgs e)
        {
            if (ucWOrderListMine.SelectItem != null)
            {

                // Reading Source here, on the UI thread, means the worker uses only this captured
                // object and never reads the list control itself.
                var source = ucWOrderListMine.SelectItem.Source;
                new System.Threading.Tasks.Task(() =>
                {
                    try
                    {
                        var apiResult = APIHelper.UpdateWOrderState(source.OrderNO, APIWOrderStatusPOS.done);
                        // The database log entry is written whatever code the API returns, but is
                        // skipped if UpdateWOrderState throws.
                        LogFactory.DBLoger.Write("订单号" + source.OrderNO, "完成", Helpers.Common.LoginUser.UseName);
                        // UI work is handed back to the form's thread through
                        // ThreadInvokerControl, since the Task runs on a worker thread.
                        ControlHelper.ThreadInvokerControl(this, () =>
                        {
                            if (apiResult.code == "0000")
                            {
                                FrmTips.ShowTipsSuccess(this, "操作成功！");
                            }
                            else
                            {
                                FrmTips.ShowTipsError(this, apiResult.msg);
                            }
                            // The item is redisplayed on both success and failure, and the failure
                            // tip shows the API's own msg.
                            ShowItem(ucWOrderListMine.SelectItem);
                        });
                    }
                    catch (Exception ex)
                    {
                        // Catches failures from the API call and from the database logging alike.
                        LogFactory.FileLoger.WriteError("单据完成", ex);
                        ControlHelper.ThreadInvokerControl(this, () =>
                        {
                            FrmTips.ShowTipsError(this, "异常：" + ex.Message);
                        });
                    }
                }).Start();
            }
        }
        #endregion

        #region 取消
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (ucWOrderListMine.SelectItem != null)
            {

                var source = ucWOrderListMine.SelectItem.Source;
                new System.Threading.Tasks.Task(() =>
                {
                    try
                    {
                        var apiResult = APIHelper.UpdateWOrderState(source.OrderNO, APIWOrderStatusPOS.cancel);
                        LogFactory.DBLoger.Write("订单号" + source.OrderNO, "取消", Helpers.Common.LoginUser.UseName);
                        ControlHelper.ThreadInvokerControl(this, () =>
                        {

                            if (apiResult.code == "0000")
                            {
                                FrmTips.ShowTipsSuccess(this, "操作成功！");
                                // Unlike completion, cancelling redisplays the item only on
                                // success, and a failure shows a fixed message instead of
                                // apiResult.msg.
                                ShowItem(ucWOrderListMine.SelectItem);
                            }
                            else
                            {
                                FrmTips.ShowTipsError(this, "操作失败！");
                            }
                        });
                    }
                    catch (Exception ex)
                    {
                        LogFactory.FileLoger.WriteError("单据取消失败", ex);
                        ControlHelper.ThreadInvokerControl(this, () =>
                        {
                            FrmTips.ShowTipsError(this, "异常：" + ex.Message);
                        });
                    }
                }).Start();
            }
        }
        #endregion
    }
}
