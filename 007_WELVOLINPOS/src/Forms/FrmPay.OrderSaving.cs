/*
 * Saves a POS order from the payment form and, when an aggregate payment code is given, drives the
 * gateway charge for it. Without a code, the order is saved once. With a code, a snapshot of
 * currentOrder is cached before the save. The gateway is then charged and polled. If polling runs
 * out, the cashier is asked to confirm. If the charge fails or throws, the snapshot is restored.
 * Any successful save leads to a log entry, receipt printing, the cash box and list refresh, and
 * then the form is closed or cleared on the UI thread.
 */
using WELVOLIN.Common;
using WELVOLIN.Common.Loger;
using WELVOLIN.Common.Sys;
using WELVOLIN.Controls.Forms;
using WELVOLIN.Models;
using WELVOLIN.Utils;
using WELVOLIN.Bll;
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using WELVOLIN.POS.Helpers;
using WELVOLIN.Controls;

namespace WELVOLIN.POS.Forms
{
    /// <summary>
    /// 支付界面 
    /// </summary>
    public partial class FrmPay : FrmWithTitle
    {
        /// <summary>
        /// 保存订单
        /// </summary>
        /// <param name="_order">订单</param>
        /// <param name="pay">聚合支付记录</param>
        /// <param name="blnFinish">是否已完成支付</param>
        /// <param name="strJuHeCode">聚合支付付款码</param>
        private void DoSaveOrder(WELVOLIN_Order _order, WELVOLIN_Order_PayList pay, bool blnFinish, string strJuHeCode)
        {
            // The customer display shows the change due when payment is finished, otherwise the
            // amount still to collect.
            if (blnFinish)
            {
                Helpers.Common.ShowCustomerDisplay(WELVOLIN.Common.CustomerDispiay.CustomerDispiayType.找零, _order.GiveChange, false);
            }
            else
            {
                Helpers.Common.ShowCustomerDisplay(WELVOLIN.Common.CustomerDispiay.CustomerDispiayType.收款, _order.ActualMoney, false);
            }

            // Only a save without an aggregate code is marked finished here; with a code, the
            // finished flag is set on the saved order after the gateway confirms payment.
            if (string.IsNullOrEmpty(strJuHeCode) && blnFinish)
            {
                _order.IsFinish = 1;
            }

            ExcuteResultMsg<WELVOLIN_Order> result = null;
            if (string.IsNullOrEmpty(strJuHeCode))
            {
                result = OrderPOS.SaveOrder(_order);
            }
            else
            {
                // The snapshot taken before saving is what the failure and exception paths resave
                // to undo this save.
                Helpers.Common.CacheOrder(currentOrder);
                result = OrderPOS.SaveOrder(_order);
                // A failed save charges nothing: its error is shown below.
                if (result.Code == ResultCode.Successful)
                try
                {
                    // The result is preset to failure so that any path that breaks out, runs out
                    // of polls or throws without confirmation ends as an unfinished aggregate
                    // payment.
                    result.Code = ResultCode.Failed;
                    result.ErrorMsg = "聚合支付未完成";
                    APIHelper.Pay(pay.ActualMoney, currentOrder.OrderID, strJuHeCode, pay.OrderPayId.ToString());

                    // A configured count of 0 skips the loop and goes straight to the cashier
                    // prompt.
                    int checkCount = Ext.ToInt(SystemParas.Instance.CheckPayTime);
                    int i;
                    // Each pass waits one second only on a pending status. For example, with a
                    // count of 5 and five WAITING replies, the loop exits with i equal to 5.
                    for (i = 0; i < checkCount; i++)
                    {
                        API_PayEntity result1 = APIHelper.CheckPay(currentOrder.OrderID, pay.OrderPayId.ToString());
                        // On success, the pending pay row (IsVer 0) is marked done and set to be
                        // updated. Detail rows are set to no change, so the resave writes only the
                        // order and payment.
                        if (result1.code == "SUCCESS")
                        {
                            result.Code = ResultCode.Successful;
                            result.ErrorMsg = "";
                            //支付成功后 处理单据上的支付子表
                            result.Result.BeginRecord();
                            result.Result.IsFinish = blnFinish ? 1 : 0;
                            var juHePay = result.Result.LstPays.FirstOrDefault(c => c.IsVer == 0);
                            juHePay.Identify = DBOperationType.修改;
                            juHePay.BeginRecord();
                            //更新支付记录状态 为完成
                            juHePay.IsVer = 1;
                            juHePay.EndRecord();
                            result.Result.LstDetails.ForEach(p =>
                            {
                                p.Identify = DBOperationType.无变化;
                            });
                            result.Result.EndRecord();
                            result = OrderPOS.SaveOrder(result.Result);
                            Helpers.Common.ClearCacheOrder(currentOrder.OrderID);
                            break;
                        }
                        // A pending status keeps polling; any other status ends the loop early
                        // with the gateway message, which leaves i below checkCount and skips the
                        // prompt.
                        if (result1.code == "USERPAYING" || result1.code == "WAITING")
                        {
                            Thread.Sleep(1000);
                            continue;
                        }
                        result.ErrorMsg = result1.msg;
                        break;
                    }

                    // The loop only reaches checkCount when every poll was pending, so the cashier
                    // decides whether the customer actually paid.
                    if (i == checkCount)
                    {
                        bool blnDone = false;
                        bool blnConfirm = false;
                        // The dialog must run on the UI thread; the flags carry its outcome back,
                        // and the wait loop holds this method until the dialog has closed.
                        this.Invoke(new Action(() =>
                        {
                            FrmConfirmJuHePayPassword frm = new FrmConfirmJuHePayPassword();
                            blnConfirm = frm.ShowDialog(this) == DialogResult.OK;
                            blnDone = true;
                        }));
                        while (!blnDone)
                        {
                            Thread.Sleep(200);
                        }
                        // The cashier's confirmation completes the pay row and resaves exactly as
                        // a SUCCESS poll does.
                        if (blnConfirm)
                        {
                            result.Code = ResultCode.Successful;
                            result.ErrorMsg = "";
                            //支付成功后 处理单据上的支付子表
                            result.Result.BeginRecord();
                            result.Result.IsFinish = blnFinish ? 1 : 0;
                            var juHePay = result.Result.LstPays.FirstOrDefault(c => c.IsVer == 0);
                            juHePay.Identify = DBOperationType.修改;
                            juHePay.BeginRecord();
                            //更新支付记录状态 为完成
                            juHePay.IsVer = 1;
                            juHePay.EndRecord();
                            result.Result.LstDetails.ForEach(p =>
                            {
                                p.Identify = DBOperationType.无变化;
                            });
                            result.Result.EndRecord();
                            result = OrderPOS.SaveOrder(result.Result);
                            Helpers.Common.ClearCacheOrder(currentOrder.OrderID);
                        }
                    }

                    // If the charge is still unconfirmed, it is cancelled at the gateway. A failed
                    // cancel only shows the gateway message, and the restore still runs.
                    if (result.Code != ResultCode.Successful)
                    {
                        var cancelResult = APIHelper.CancelPay(currentOrder.OrderID, pay.OrderPayId.ToString());
                        if (cancelResult.code != "SUCCESS")
                        {
                            this.Invoke(new Action(() =>
                            {
                                FrmDialog.ShowDialog(this, cancelResult.msg);
                            }));
                        }
                        // The cached pre-save order is resaved and becomes currentOrder, undoing
                        // the save made before charging.
                        var y = Helpers.Common.GetCacheOrder(currentOrder.OrderID);
                        if (y != null)
                        {
                            OrderPOS.ResaveOrder(y);
                            currentOrder = y;
                        }
                        Helpers.Common.ClearCacheOrder(currentOrder.OrderID);
                    }
                }
                catch (Exception)
                {
                    // Any exception in the gateway steps triggers the same restore; the result
                    // keeps whatever code it had, which is failure unless a resave had already
                    // succeeded.
                    var order = Helpers.Common.GetCacheOrder(currentOrder.OrderID);
                    if (order != null)
                    {
                        OrderPOS.ResaveOrder(order);
                        currentOrder = order;
                    }
                    Helpers.Common.ClearCacheOrder(currentOrder.OrderID);
                }
            }

            // These steps run only after a successful save, whichever path produced it.
            if (result.Code == ResultCode.Successful)
            {
                IDBLoger orderLog = LogFactory.DBLoger;
                orderLog.Write($"订单生成时发生错误：{fastJSON.JSON.ToJSON(pay)}", "系统提示", Helpers.Common.LoginUser.UseName);

                //小票打印
                if (!Ext.ToBool(SystemParas.Instance.OnlyPrintFinishedOrder) || _order.IsFinish == 1)
                {
                    Helpers.Common.PrintOrder(result.Result, "购物小票");
                }
                if (Ext.ToBool(SystemParas.Instance.Print_AfterPrintOpenCashBox))
                {
                    WELVOLIN.Common.Printer.CashBox.OpenCashBox();
                }
                if (_order.IsFinish == 1)
                {
                    Helpers.Common.RefreshOrderList();
                }
            }

            this.Invoke(new Action(() =>
            {
                if (result.Code == ResultCode.Successful)
                {
                    //这个判断是控制反结账，不需要清空当前订单操作
                    if (this.Name != "frmPay")
                    {
                        this.DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        explorerBar1_Click(null, null);   //清空订单
                    }
                }
                else
                {
                    // A failure shows the error to the cashier and also writes it to the file log.
                    FrmDialog.ShowDialog(this, "单据保存失败\n" + result.ErrorMsg);
                    LogFactory.FileLoger.WriteInfo("POS提交订单失败，错误信息：" + result.ErrorMsg);
                }
            }));
        }
    }
}
