/*
 * Shows the details of the order picked in the pageOrderType list and runs actions on it. Clicking
 * a list item rebuilds the goods panel and fills the labels and panels from the WOrderEntity
 * stored in that item's Tag. Each action button reads the same Tag from pageOrderType.SelectedItem
 * and returns early when nothing is selected. The confirm, cancel, service and pickup actions call
 * B_Order inside ControlHelper.ThreadRunExt and call UpdateOrder when the call succeeds.
 * Scrolling, and clicking the first visible item, both go through SetScroll, which shows a loading
 * tip once the scroll value reaches the bottom.
 */
using WELVOLIN.Common;
using WELVOLIN.Common.Loger;
using WELVOLIN.Controls;
using WELVOLIN.Controls.Controls;
using WELVOLIN.Controls.Forms;
using WELVOLIN.Models;
using WELVOLIN.POS.Helpers;
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace WELVOLIN.POS.Forms
{
    using Common = WELVOLIN.POS.Helpers.Common;
    public partial class FrmWOrderList : FrmTemp1
    {
        /// <summary>
        /// 切换了不同的item
        /// </summary>
        /// 切换了不同的item
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void pageOrderType_ItemClick(object sender, EventArgs e)
        {
            // Any exception while filling the details is written to the file log and swallowed, so
            // the panels may be left partly updated. This includes a failed cast of sender or Tag.
            try
            {
                // sender must be a UCWOrderListItem whose Tag holds a WOrderEntity; any other type
                // throws an InvalidCastException, which the catch below handles.
                var item = (UCWOrderListItem)sender;
                var source = (WOrderEntity)item.Tag;

                // Old rows are disposed from last to first because disposing a child removes it
                // from Controls, which would shift the indices of a forward loop. Clear then
                // removes anything left.
                for (int j = pnGoods.Controls.Count - 1; j >= 0; j--)
                    pnGoods.Controls[j].Dispose();
                pnGoods.Controls.Clear();

                // When Goods is null, none of the labels or panels below are touched, so they keep
                // the values of the previously clicked order.
                if (source.Goods != null)
                {
                    // The loop runs backwards and adds a top-docked split line just before each
                    // goods control. WinForms places later-added top-docked controls above earlier
                    // ones.
                    for (int i = source.Goods.Length - 1; i >= 0; i--)
                    {
                        // 分割线
                        UCSplitLine_H ucSplitLine_H = new UCSplitLine_H() { Dock = DockStyle.Top };
                        pnGoods.Controls.Add(ucSplitLine_H);

                        // 商品
                        UCWOrderGoods ucGoods = new UCWOrderGoods(source.Goods[i]);
                        pnGoods.Controls.Add(ucGoods);
                    }

                    // 订单号
                    lblOrderName.Text = source.orderNumber;
                    // 顾客标记
                    lblTag.Text = GetTagStr(source);
                    // 订单状态
                    lblOrderStatus.Text = GetOrderStatusStr(source);

                    // 取货单号
                    lblOrderNumb.Text = source.pickupNumbStr;

                    // 没有配送方式时隐藏配送时间
                    pnSendTime.Visible = !string.IsNullOrEmpty(source.deliveryType);

                    // The money labels and GetOrderTypeStr are refreshed only when diffMoney is
                    // non-zero. Otherwise pnRefund is hidden and the old text stays.
                    if (source.diffMoney != 0)
                    {
                        lblTotalMoney.Text = source.totalMoney.ToString("0.00");
                        lblFinalMoney.Text = source.finalMoney.ToString("0.00");
                        lblDiffMoney.Text = source.diffMoney.ToString("0.00");
                        GetOrderTypeStr(source.deliveryType);
                    }

                    // 是否展示退款信息
                    pnRefund.Visible = source.diffMoney != 0;

                    #region Refund

                    // A payStatus of -2 hides the refund info panel, and every other value shows
                    // it. The amount text is empty when refundTotalMoney is null.
                    if (source.payStatus != -2)
                    {
                        pnRefundInfo.Visible = true;

                        lblRefundMoney.Text = source.refundTotalMoney?.ToString("0.00") ?? string.Empty;
                        // A null refundStatus appends nothing, 0 and 1 each get their own suffix,
                        // and any other value is shown as a failed refund. For example,
                        // refundTotalMoney 12.5 with refundStatus 1 gives "12.50(已退款)".
                        if (source.refundStatus != null)
                        {
                            if (source.refundStatus == 0)
                            {
                                lblRefundMoney.Text += "(待用户同意)";
                            }
                            else if (source.refundStatus == 1)
                            {
                                lblRefundMoney.Text += "(已退款)";
                            }
                            else
                            {
                                lblRefundMoney.Text += "(退款失败)";
                            }
                        }

                        lblRefundPath.Text = source.refundPath;
                        lblRefundReason.Text = source.refundReason;
                    }
                    else
                    {
                        pnRefundInfo.Visible = false;
                    }
                    #endregion

                    #region Pay
                    // 如果改单完成
                    if (!string.IsNullOrEmpty(source.deliveryType) && InRange(source.payStatus, 35, 36, 37))
                    {
                        // Reached when the order has a delivery type and InRange accepts payStatus
                        // against 35, 36 and 37. The three payment panels are hidden and the
                        // refund panel shrinks to a height of 35.
                        pnStatusWaitPay.Visible = false;
                        pnPayType.Visible = false;
                        pnTransaction.Visible = false;

                        pnRefundInfo.Height = 35;
                    }
                    else
                    {
                        // In every other case the payment panels come back and the refund panel is
                        // set to 140. Because of this, moving to another order never leaves the
                        // smaller height in place.
                        pnStatusWaitPay.Visible = true;
                        pnPayType.Visible = true;
                        pnTransaction.Visible = true;

                        pnRefundInfo.Height = 140;
                    }

                    // pnDiffPayType is changed only when diffMoney is non-zero and diffStatus
                    // matches one of the three values checked. Any other status leaves its
                    // visibility as it was.
                    if (source.diffMoney != 0)
                    {
                        // 是否有差价
                        if (source.diffStatus == (byte)WOrderPayStatus.Paid)
                        {
                            pnDiffPayType.Visible = false;
                        }
                        else if (source.diffStatus == (byte)WOrderDiffStatus.Increase)
                        {
                            // For Increase the panel shows only when the difference is positive:
                            // diffMoney 3.00 shows it and -3.00 hides it. The Reduce branch below
                            // is the mirror case and shows the panel only when the difference is
                            // negative.
                            if (source.diffMoney <= 0)
                            {
                                pnDiffPayType.Visible = false;
                            }
                            else
                            {
                                pnDiffPayType.Visible = true;
                            }
                        }
                        else if (source.diffStatus == (byte)WOrderDiffStatus.Reduce)
                        {
                            if (source.diffMoney >= 0)
                            {
                                pnDiffPayType.Visible = false;
                            }
                            else
                            {
                                pnDiffPayType.Visible = true;
                            }
                        }
                    }

                    // 设置待支付金额
                    if (source.waitMoney > 0)
                    {
                        // A waitMoney of zero or below hides the panel; a value of 8.5 shows it
                        // with the text "8.50".
                        pnWaitMoney.Visible = true;
                        lblWaitMoney.Text = source.waitMoney.ToString("0.00");
                    }
                    else
                    {
                        pnWaitMoney.Visible = false;
                    }

                    // 如果是多级会员
                    if (source.diffStatus == (byte)WOrderDiffStatus.UpMember)
                    {
                        // For UpMember the difference is shown with diffMark appended in
                        // parentheses when diffMark isn't empty. For example, 20 with mark M gives
                        // "20.00(M)".
                        pnDiffMoney.Visible = true;
                        lblDiffMoneyValue.Text = source.diffMoney.ToString("0.00") + (string.IsNullOrEmpty(source.diffMark) ? "" : $"({source.diffMark})");
                    }
                    else
                    {
                        pnDiffMoney.Visible = false;
                    }
                    #endregion
                }

                // 按是否企业订单切换操作区

                // 点击的是列表中第一个可见的项时，加载更多
                Control firstVisible = null;
                // Finds the first visible child of pageOrderType in Controls order. When the
                // clicked item is that control, SetScroll gets int.MaxValue, which always passes
                // the bottom test and shows the loading tip.
                foreach (Control control in pageOrderType.Controls)
                {
                    if (control.Visible)
                    {
                        firstVisible = control;
                        break;
                    }
                }
                if (firstVisible == sender) SetScroll(int.MaxValue);
            }
            catch(Exception ex)
            {
                LogFactory.FileLoger.WriteError("加载订单信息失败", ex);
            }
            
        }

        /// <summary>
        /// 确认订单点击
        /// </summary>
        /// 确认订单点击
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnConfirmOrder_BtnClick(object sender, EventArgs e)
        {
            // Nothing happens without a selection. The entity is read on the calling thread before
            // the lambda is handed to ThreadRunExt, together with the confirm and cancel buttons.
            if (pageOrderType.SelectedItem == null) return;
            var source = (WOrderEntity)pageOrderType.SelectedItem.Tag;
            ControlHelper.ThreadRunExt(this, () =>
            {
                // Orders for which IsSelfService is false go through ConfirmUserOrder, and
                // self-service orders through ConfirmCollectOrder. Both paths call UpdateOrder on
                // success and pass ErrorMessage to ShowFail otherwise.
                if (!IsSelfService(source.deliveryType))
                {
                    var cancel = B_Order.ConfirmUserOrder(source.id);
                    if (cancel.IsSuccess)
                    {
                        // 刷新订单
                        UpdateOrder();
                        // 打印标签
                    }
                    else
                    {
                        ShowFail(cancel.ErrorMessage);
                    }
                }
                else
                {
                    var cancel = B_Order.ConfirmCollectOrder(source.id);
                    if (cancel.IsSuccess)
                    {
                        // 刷新订单
                        UpdateOrder();
                    }
                    else
                    {
                        ShowFail(cancel.ErrorMessage);
                    }
                }

            }, null, new Control[] { btnConfirmOrder, btnCancelOrder });

        }

        /// <summary>
        /// 显示对应的订单
        /// </summary>
        /// <param name="c"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowItem(UCWOrderListItem c)
        {
            // A null item is ignored. Focus moves to the list only when the list isn't focused
            // already, and then the item is selected.
            if (c == null) return;
            if (!pageOrderType.Focused) pageOrderType.Focus();

            pageOrderType.SetSelectItem(c);
        }

        /// <summary>
        /// 取消订单
        /// </summary>
        /// 取消订单
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnCancelOrder_BtnClick(object sender, EventArgs e)
        {
            if (pageOrderType.SelectedItem == null) return;

            // Cancelling needs the dialog to return OK; any other result leaves the order
            // untouched.
            if (FrmDialog.ShowDialog(this, "确认二次取消订单?") != DialogResult.OK)
            {
                return;
            }

            var source = (WOrderEntity)pageOrderType.SelectedItem.Tag;
            ControlHelper.ThreadRunExt(this, () =>
            {
                string cancel;
                // Self-service orders are cancelled with CancelOrderNoRefund and all others with
                // CancelOrder. Both calls return a string rather than a result object.
                if (IsSelfService(source.deliveryType))
                {
                    cancel = B_Order.CancelOrderNoRefund(source.id);
                }
                else
                {
                    cancel = B_Order.CancelOrder(source.id);
                }

                // A null or empty string refreshes the orders at once. A non-empty string is
                // passed to ShowSuccess, and the orders are refreshed only when that call returns
                // true.
                if (string.IsNullOrEmpty(cancel))
                {
                    // 刷新订单
                    UpdateOrder();
                }
                else
                {
                    if (ShowSuccess(cancel))
                    {
                        // 刷新订单
                        UpdateOrder();
                    }
                }

            }, null, new Control[] { btnConfirmOrder, btnCancelOrder });

        }

        /// <summary>
        /// 出库单
        /// </summary>
        /// 出库单
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnStockUp_BtnClick(object sender, EventArgs e)
        {
            if (pageOrderType.SelectedItem == null) return;

            // Opens FrmWOrderCar modally for the selected order. Only an OK result re-selects the
            // same item through ShowItem.
            var frm = new FrmWOrderCar((WOrderEntity)pageOrderType.SelectedItem.Tag);

            if (frm.ShowDialog(this) != DialogResult.OK) return;

            ShowItem((UCWOrderListItem)pageOrderType.SelectedItem);
        }

        /// <summary>
        /// 打印
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnPrintOrder_BtnClick(object sender, EventArgs e)
        {
            if (pageOrderType.SelectedItem == null) return;

            var source = (WOrderEntity)pageOrderType.SelectedItem.Tag;

            // Writes the pickup number and the logged-in user's name to the database log under
            // "外卖单" before printing.
            LogFactory.DBLoger.Write($"当前打印订单小票信息: {source.pickupNumbStr}", "外卖单", Common.LoginUser.UseName, null);


            // Goods are copied into a new List. A null address or mobile becomes an empty string,
            // and the two are joined by a space. A missing pickupTime prints as empty; otherwise
            // it prints as yyyy-MM-dd.
            Common.PrintPickUpGoodsOrder(new System.Collections.Generic.List<WOrderGoodsEntity>(source.Goods), source.pickupNumbStr, source.memberName, $"{source.address??""} {source.mobile??""}", source.orderNumber,source.pickupTime == null? "": source.pickupTime.Value.ToString("yyyy-MM-dd"));
        }

        /// <summary>
        /// 服务确认
        /// </summary>
        /// 服务确认
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnServiceGoods_BtnClick(object sender, EventArgs e)
        {
            if (pageOrderType.SelectedItem == null) return;

            if (FrmDialog.ShowDialog(this, "确认服务商品已完成?") != DialogResult.OK) return;

            var source = (WOrderEntity)pageOrderType.SelectedItem.Tag;
            ControlHelper.ThreadRunExt(this, () =>
            {
                // Service confirmation makes the same CollectOrder call as the pickup button
                // below, so the two buttons differ only in their dialog text.
                var cancel = B_Order.CollectOrder(source.id);
                if (cancel.IsSuccess)
                {
                    // 刷新订单
                    UpdateOrder();
                }
                else
                {
                    ShowFail(cancel.ErrorMessage);
                }

            }, null, new Control[] { btnConfirmOrder, btnCancelOrder });
        }

        /// <summary>
        /// 领取
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnPickUpGoods_BtnClick(object sender, EventArgs e)
        {
            if (pageOrderType.SelectedItem == null) return;

            // Same flow as service confirmation: the dialog must return OK, then CollectOrder runs
            // inside ThreadRunExt with the confirm and cancel buttons.
            if (FrmDialog.ShowDialog(this, "确认订单已完成?") != DialogResult.OK) return;

            var source = (WOrderEntity)pageOrderType.SelectedItem.Tag;
            ControlHelper.ThreadRunExt(this, () =>
            {
                // 自取单确认完成
                var cancel = B_Order.CollectOrder(source.id); ;
                if (cancel.IsSuccess)
                {
                    // 刷新订单
                    UpdateOrder();
                }
                else
                {
                    ShowFail(cancel.ErrorMessage);
                }

            }, null, new Control[] { btnConfirmOrder, btnCancelOrder });
        }

        /// <summary>
        /// 显示更多数据
        /// </summary>
        /// <param name="strMsg"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowMoreMsg(string strMsg = "向下获取更多数据...")
        {
            // The only caller in this file passes "数据载入中...", so the default text is not used
            // here.
            FrmTips.ShowTips(this, strMsg, 1000, false);
        }

        /// <summary>
        /// 设置滚动条
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void pageOrderType_Scroll(object sender, ScrollEventArgs e)
        {
            // Passes the new scroll value on; the bottom test itself is in SetScroll.
            SetScroll(e.NewValue);
        }

        /// <summary>
        /// 设置滚动条
        /// </summary>
        /// <param name="intValue"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetScroll(int intValue)
        {
            //如果滚动到底则提示载入
            if (intValue >= pageOrderType.ScrollHeight - pnList.Height)
            {
                // The bottom counts as reached when the value is at least ScrollHeight minus
                // pnList.Height. For example, ScrollHeight 1200 and a pnList height of 400 show
                // the tip from 800 onwards. Only the tip is shown here; this method loads no data.
                ShowMoreMsg("数据载入中...");
            }
        }

        /// <summary>
        /// 窗体关闭事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">参数</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FrmWOrderList_FormClosed(object sender, FormClosedEventArgs e)
        {
            //停止定时刷新
        }
    }
}
