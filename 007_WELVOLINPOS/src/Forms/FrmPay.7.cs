/*
 * Drives the last stage of a payment form: settling the order's pay lines, starting each payment
 * channel and undoing a paid order. Card, cloud stored-value and suspended payments each build one
 * pay line and pass it to `CallApiPayOk`, while scan payments hand the code to
 * `backgroundWorker1`. `ConfirmPay` then checks the API result and the summed pay lines against
 * the receivable amount, and either finishes, closes after a delay, or asks for more payment.
 * `RecallOrder` deletes the pay and detail lines, resets change, and starts a delayed background
 * re-sync of orders.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WELVOLIN.Controls.Forms;
using WELVOLIN.Models;
using WELVOLIN.Common.Printer;
using WELVOLIN.POS.Helpers;
using WELVOLIN.Common.Sys;
using System.Threading;
using WELVOLIN.Utils;
using WELVOLIN.Common.Loger;
using WELVOLIN.Common;

namespace WELVOLIN.POS.Forms
{
    using Common = WELVOLIN.POS.Helpers.Common;

    public partial class FrmPay : FrmWithTitle
    {
        private void UploadOrderFromServerToLocal(string OrderId)
        {
            // Runs on its own thread so the 2.5 s and 1 s sleeps do not freeze the form; as a
            // background thread it does not keep the process alive on exit.
            Thread thread = new Thread(
                delegate()
                {
                    Thread.Sleep(2500);//上传订单成功后，延迟2.5秒将服务器的订单数据拉回本地
                    // The literal "ClearCacheOrder" is a marker value: with it, no single cached
                    // order is cleared and only the upload restarts.
                    if (OrderId != "ClearCacheOrder")
                        Common.ClearCacheOrder(OrderId);
                    Thread.Sleep(1000);//延迟1秒执行
                    Common.StartUploadOrder();

                });
            thread.IsBackground = true;
            thread.Start();
        }

        //支付错误提示
        private string GetApiPayTips(ExcuteResultMsg<WELVOLIN_Order> resultMsg)
        {
            // Closes the failed payment with the API using its error text, so the returned message
            // matches what was sent; `resultMsg.Data` must not be null.
            APIHelper.ClosePay(resultMsg.Data.OrderId, resultMsg.ErrorMsg);
            return resultMsg.ErrorMsg;
        }

        private void ConfirmPay(WELVOLIN_Order tmpOrder)
        {
            // An unfinished order puts `_order` back, shows the API error and ends the dialog with
            // OK without closing it here.
            if (tmpOrder.IsFinish == 0)
            {
                this.order = _order;
                FrmDialog.ShowDialog(this, GetApiPayTips(this.lastExcuteResultMsg), "提示",
                    false, true, false, true);//支付失败
                DialogResult = DialogResult.OK;
                return;
            }
            // With no pay lines nothing happens.
            if (this.order.LstPays.Count > 0)
            {
                decimal decCount = this.order.LstPays.Sum(p => p.PayMoney);
                // Example: receivable 100 with pays 60 and 50 (sum 110) completes; with pays of
                // only 60, the else branch asks for the remaining 40.
                if (decCount >= this.order.ReceivableMoney)//支付优先于撤回和详情的删除
                {

                    foreach (WELVOLIN_Order_PayList p in this.order.LstPays)
                        p.Identify = DBOperationType.Add;//修改支付状态，开单界面需要先撤回才能提交本次支付
                    foreach (WELVOLIN_Order_Detail p in this.order.LstDetails)
                        p.Identify = DBOperationType.Add;//修改支付状态，开单界面需要先撤回才能提交本次支付

                    Common.CallOrderPayChangedEvent(this.order.ReceivableMoney, decCount, this.order.GiveChange);

                    if (SystemParas.Instance.Operation_PayedClose)
                    {
                        // A setting of 0 closes at once; 3 gives a 3000 ms timer.
                        int second = SystemParas.Instance.Operation_PayedCloseTime.ToInt();
                        if (second == 0)
                        {
                            DialogResult = DialogResult.OK; this.Close();
                            return;
                        }
                        else
                        {
                            // A Windows Forms timer raises Tick on the UI thread, so the handler
                            // can close the form directly.
                            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();
                            t.Interval = second * 1000;
                            t.Enabled = true;
                            // The timer is stopped and disposed on its first tick, before the
                            // form closes.
                            t.Tick += (a, b) => { t.Stop(); t.Dispose(); DialogResult = DialogResult.OK; this.Close(); };
                        }
                    }

                    // Reached when auto-close is off or the delayed timer was started, so the form
                    // shows the paid state until it closes.
                    this.SetValueToControls();
                }
                else
                {
                    FrmDialog.ShowDialog(this, "请继续支付，待付金额为："
                       + (this.order.ReceivableMoney - decCount).ToString("C2"), "提示");
                }
            }
        }

        private void btnYunChuZhiOk_Click(object sender, EventArgs e)
        {
            // Cancelling returns before `NoChange` is set or any pay line is created.
            if (FrmDialog.ShowDialog(this, "您确定要使用云储值支付吗？", "提示", true, true, false, true, new Size(0, 50)) == DialogResult.OK)
            {
                NoChange = true;
            }
            else
            {
                return;
            }

            this.CallApiPayOk(this.control.WELVOLIN_Order_PayList_GetLocalModel(this.txtYunChuZhiCode.Text, "云储值码", 1));
        }

        private void FaultPayOk()
        {
            if (FrmDialog.ShowDialog(this, "您确定要使用悬挂支付吗？", "提示", true, true, false, true, new Size(0, 50)) == DialogResult.OK)
            {
                NoChange = true;
            }
            else
            {
                return;
            }

            // A fresh primary key serves as the pay code, so each suspended payment gets a
            // distinct code.
            this.CallApiPayOk(this.control.WELVOLIN_Order_PayList_GetLocalModel(Guid.NewGuid().ToPrimaryKey().ToString(), "悬挂支付", 0));
        }

        //刷卡支付
        private void Bank2Pay(decimal paymoney)
        {
            VFormBank2Pay vb = new VFormBank2Pay();
            // The pay line is built only when the card dialog returns OK, using the amount and
            // tokens it captured.
            if (vb.ShowDialog(this, this.order.ReceivableMoney, this.order.GiveChange, 2,paymoney) == DialogResult.OK)
            {
                WELVOLIN_Order_PayList payList = new WELVOLIN_Order_PayList();

                payList.PayMoney = vb.Bank2PayMoney;
                payList.PayType = 10;
                payList.OrderPayId = Common.GetOrderPayId();
                payList.PayName = "刷卡支付";
                payList.ExtCode = vb.trackId;
                payList.POSBill = vb.payToken;

                this.CallApiPayOk(payList);
                return;
            }
        }

        //扫码枪或扫码支付
        private void ScanPay(string strScanCode)
        {
            // The outstanding amount is computed here; for example, receivable 80 with 30 already
            // paid sends 50 to the worker.
            decimal decCount = this.order.LstPays.Sum(p => p.PayMoney);

            // A scan that arrives while the worker is still running is dropped, not queued.
            if (backgroundWorker1.IsBusy)
                return;
            object[] objs = new object[3];
            objs[0] = strScanCode;
            objs[1] = strScanCode;
            objs[2] = this.order.ReceivableMoney - decCount;

            backgroundWorker1.RunWorkerAsync(objs);
        }

        private void textSoure_TextChanged(object sender, EventArgs e)
        {
            // The label shows only when the trimmed text is exactly "2".
            this.labYZX.Visible = this.textSoure.Text.Trim() == "2";
        }

        private void RecallOrder()
        {
            if (FrmDialog.ShowDialog(this, "确定撤回上次订单？\r\n撤回后将不作为商品销售统计！", "提示", true, true, false, true, new Size(0, 50)) != DialogResult.OK)
                return;
            NoChange = true;
            // The recall runs only when the receivable amount is at least the actual amount; for
            // example, 80 against 80 proceeds, while 80 against 90 shows the failure warning.
            if (decimal.Parse(this.order.ReceivableMoney.ToString()) >= decimal.Parse(this.order.ActualMoney.ToString()))//修改金额小于等于应收金额才撤回
            {
                // Local state is changed only after the recall event succeeds; on failure the
                // order keeps its pays and details.
                if (Common.CallOrderRecallEvent())
                {
                    // Lines are marked Delete before the lists are emptied.
                    this.order.LstPays.ForEach(p => { p.Identify = DBOperationType.Delete; });
                    this.order.LstPays.Clear();

                    APIHelper.CloseAllPay(_order.OrderId);//关闭所有支付

                    // Example: input 100 and receivable 80 give a change of 20.
                    Common.SetZhaoLing(this.order.InputMoney - this.order.ReceivableMoney);//设置找零为正数
                    this.order.GiveChange = this.order.InputMoney - this.order.ReceivableMoney;
                    this.order.ActualMoney = this.order.ReceivableMoney;

                    this.order.LstDetails.ForEach(p => { p.Identify = DBOperationType.Delete; });
                    this.order.LstDetails.Clear();
                }
                else
                {
                    FrmTips.ShowWarning(this, EbinApplication.Instance.TipsWindow.OrderRecalledFailed);
                    return;
                }


                // Uses the marker value, so only the upload restart runs, about 3.5 s later.
                UploadOrderFromServerToLocal("ClearCacheOrder");

                DialogResult dres = FrmDialog.ShowDialog(this, EbinApplication.Instance.TipsWindow.OrderRecalled);

                this.SetValueToControls();

                // Switches the form back from the stored-value code panel to the main payment
                // panel.
                this.panelYunChuZhiCode.Visible = false; ;
                this.panelPay.Visible = true;
            }
            else
            {
                FrmTips.ShowWarning(this, EbinApplication.Instance.TipsWindow.OrderRecalledFailed);
            }
        }

    }
}
