/*
 * Handles the cashier's confirm-payment click. It checks the amount due against the amount paid
 * and any member balance used, asks the cashier to confirm when there is a message to show, and
 * submits the payment. On success it sets the dialog result, records the customer, and raises the
 * pay-changed event.
 */
using System;
using System.Windows.Forms;
using WELVOLIN.Controls.Forms;
using WELVOLIN.EmptyControls;
using WELVOLIN.Controls.Common;
using WELVOLIN.Models;
using WELVOLIN.Utils;
using WELVOLIN.Common;
using WELVOLIN.Bll;
using WELVOLIN.POS.Forms;
using WELVOLIN.POS.Helpers;
using WELVOLIN.Controls;
using WELVOLIN.Controls.Grid;
using WELVOLIN.Controls.Models;

namespace WELVOLIN.POS.Forms
{
    /// <summary>
    /// 收银-收款
    /// </summary>
    public partial class FrmPay : FrmWithTitle
    {
        private void btnSure_Click(object sender, EventArgs e)
        {
            //获取实收和找零
            decimal decDaiShou = tplSummary.CtrlRight.GetReceivableMoney(),/*应收*/
                decPay = tplPayBody.CtrlLeft.GetActualMoney(),/*实际收取*/
                decZhaoLing = decPay - decDaiShou;
            // A negative due amount means returns outweigh the purchase, so change is taken from
            // the selected return total instead.
            if (decDaiShou < 0)
            {
                decZhaoLing = tplSummary.SelectedRreturnMoney;/*已选中退货单总额*/
            }
            // An underpayment stops here. For example, 50 due and 30 paid reports 20.00 still
            // owed.
            if (decDaiShou > 0 && decPay < decDaiShou)
            {
                FrmTips.ShowTipsError(this, "已收不足以完成付款" + (decDaiShou - decPay).ToString("F2"));
                return;
            }
            if (decDaiShou < 0 && decZhaoLing < 0)
            {
                FrmTips.ShowTipsError(this, "要购买的金额大于勾选的退货金额" + (0 - decDaiShou - decPay).ToString("F2"));
                return;
            }
            decimal decPayBanance = tplPayBody.CtrlLeft.GetPayBalance();/*会员付款使用余额*/
            // Any amount paid from member balance needs a selected customer, and it must not
            // exceed that customer's balance.
            if (decPayBanance > 0&&_CurrCustomer==null)
            {
                FrmTips.ShowTipsMsg(this, "未选择会员");
                return;
            }
            if(_CurrCustomer != null && decPayBanance > _CurrCustomer.Balance)
            {
                FrmTips.ShowTipsMsg(this, "会员余额不足以支付");
                return;
            }
            string Message = "";
            if (decDaiShou > 0 && decZhaoLing < 0)
                Message = "本单还需收款金额" + (0 - decZhaoLing).ToString("F2");
            else
                Message = tplPayBody.CtrlRight.GetGiveChangeText();
            // An empty message skips the prompt. Otherwise anything other than Yes cancels the
            // payment.
            if (Message != "")
            {
                if (FrmTips.ShowTipsConfirm(this, Message, "确认交易", "取消交易") != DialogResult.Yes)
                {
                    return;
                }
            }
            
            // If submission fails, the error is shown and the form stays open.
            ExcuteResultMsg<WELVOLIN_Order> res = ordCtrl.SubmitPayment(tplPayBody.CtrlLeft.OrderPayment);
            if (!res.IsSucceed)
            {
                FrmTips.ShowTipsError(this, res.Msg);
            }
            else
            {
                DialogResult = DialogResult.OK;
                // With no returned order, the customer fields fall back to 0 and "". The event
                // below reports the outstanding amount as due minus paid, floored at zero.
                CustomerId = res.Result == null ? 0 : res.Result.CustomerId;
                CustomerName = res.Result == null ? "" : res.Result.CustomerName;
                //计算找零额返回到收银窗口
                if (res.Result != null)
                    Common.CallOrderPayChangedEvent(res.Result.ReceivableMoney - res.Result.ActualMoney >= 0 ? res.Result.ReceivableMoney - res.Result.ActualMoney : 0, res.Result.ActualMoney, res.Result.GiveChange);
                else
                    Common.CallOrderPayChangedEvent(decDaiShou - decPay >= 0 ? decDaiShou - decPay : 0, decPay, decZhaoLing);
            }
        }
    }
}
