/*
 * Loads online orders and their goods from the API on background tasks and turns them into display
 * entities for the form's order lists. LoadWOrderList fetches page 1, fills UIOrderList, works out
 * a price-difference label and, where needed, a client-side status for each order, then refreshes
 * the list on the UI thread. The order number held in selectWOrderNo is carried across the reload
 * so that its detail can be handed to FrmSysWOrderInfo. LoadWOrderGoods fills UIOrderInfo with the
 * goods of one order, and GetPayType reduces a payment channel to 1 or 0.
 */
using WELVOLIN.Bll;
using WELVOLIN.Common;
using WELVOLIN.Common.Loger;
using WELVOLIN.Controls;
using WELVOLIN.Controls.Controls;
using WELVOLIN.Controls.Forms;
using WELVOLIN.POS.Biz;
using WELVOLIN.POS.Forms;
using WELVOLIN.POS.Helpers;
using WELVOLIN.Utils;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace WELVOLIN.POS.Forms
{
    public partial class FrmWOrderList : FrmTemp1
    {
        /// <summary>
        /// Only the null check uses detail; the goods are fetched by id, so a null detail skips the
        /// request entirely.
        /// </summary>
        void LoadWOrderGoods(API_WOrderData detail, string id)
        {
            if (detail == null) return;
            // Runs on a worker thread; any failure in the fetch or mapping is logged and
            // UIOrderInfo is left as it was.
            Task.Factory.StartNew(() =>
            {
                try
                {
                    var list = WELVOLIN.POS.Helpers.APIHelper.GetWOrderDetails(id);
                    

                    //2022-8-18 角色转换
                    this.UIOrderInfo.List = (from x in list
                                             select new WOrderGoodsEntity()
                                             {
                                                 ID = x.id,
                                                 Name = x.goodsName,
                                                 Spec = x.goodsSpec,
                                                 Image = x.goodsPic?.Split(',')[0],
                                                 Count = x.goodsNum,
                                                 Price = x.goodsPrice,
                                                 Money = x.totalPrice,
                                             }).ToList();
                }
                catch (Exception ex)
                {                   
                    LogFactory.FileLoger.WriteError("加载网上订单的商品错误", ex);
                }
            });
        }
        
        /// <summary>
        /// The fetch, mapping and status work all run on a worker thread; only the error tips and
        /// the final list refresh are marshalled through Invoke.
        /// </summary>
        void LoadWOrderList()
        {
            
            Task.Factory.StartNew(() =>
            {
                try
                {
                    var data = APIHelper.GetWOrderList(1);
                    // On a null response the method returns before selectWOrderNo and UIOrderList
                    // are touched, so the previous list and selection stay in place.
                    if (data == null)
                    {
                        this.Invoke(new Action(() =>
                        {
                            FrmTips.ShowTipsError(this, "加载订单信息失败");
                        }));
                        return;
                    }
                    // The voice prompt fires only when no order was selected before this reload
                    // and the response holds at least one order.
                    if(string.IsNullOrEmpty(selectWOrderNo) && data.list!=null && data.list.Count > 0)
                    {
                        this.uMessage1.Show("新订单", "语音提醒");
                    }                   
                    // The previous selection is cleared, and it is restored only as detail if the
                    // same orderNo comes back in this response.
                    var rememberedNo = selectWOrderNo;
                    selectWOrderNo = "";
                    UIOrderList.List = new List<WOrderEntity>();
                    API_WOrderData detail = null;
                    foreach (var item in data.list)
                    {
                        if (rememberedNo == item.orderNo)
                        {
                            detail = item;
                        }
                        //2022-8-18 角色转换
                        var source = new WOrderEntity()
                        {
                            ID = item.orderNo,
                            Address = item.detail,
                            OrderNO = item.orderNo,
                            Money = item.orderMoney,
                            Freight = item.runMoney,
                            Name = item.name,
                            Phone = item.phone,
                            OrderTime =(item.createTime),
                            State = InitState(item.status),
                            StateImg = InitStateToImg(item.status),
                            IsZiTi = item.source == 0,
                            Source = item.source,
                            //如果是 自提订单,则设定为 提货码,其他的则为 取单码
                            pickupNo = item.pickupNo,
                            pickupTime = item.pickupTime,
                            Count = item.total,
                            Remark = item.remark,

                            PayType = GetPayType(item.moneyChannel.ToInt()).ToString(),
                            PayTime = item.payTime,
                            diffMoney = item.diffMoney.ToDecimal(),
                            diffPayTime = item.diffPayTime,
                            ticketMoney = 0,
                            status = item.status,
                            refundReason = item.refundReason,
                            refundTime = item.refundTime,
                            cancelTime = item.cancelTime,
                            CancelInfo = item.refundMoney != 0 ? $"退{item.refundMoney}元" : "",
                        };
                        // dispatchImg is copied only for the two delivery states; other orders
                        // keep whatever default WOrderEntity gives it.
                        if (item.status == APIWOrderStatuG.sendOut || item.status == APIWOrderStatuG.unArrive)
                        {
                            source.dispatchImg = item.dispatchImg;
                        }

                        if (item.refundMoney != 0)
                        {
                            source.ChaJiaState = "退款";
                        }


                        if (source.Money != item.orderMoney)
                        {
                            source.ChaJiaState = "查补";
                            this.uMessage1.Show("有新补款信息", "语音提醒");
                        }
                        else if (source.Money > item.orderMoney)
                        {
                            source.ChaJiaState = "查退";
                            this.uMessage1.Show("有需要退款的订单信息", "语音提醒");
                        }

                        // A non-empty diffPayTime sets the label to 查补 even when the refund check
                        // above had set it to 退款.
                        if (string.IsNullOrEmpty(source.diffPayTime) == false)
                        {
                            source.ChaJiaState = "查补";
                        }

                        if (string.IsNullOrEmpty(source.ChaJiaState) == false)
                        {
                            source.ChaJiaState = source.ChaJiaState.Trim();
                        }

                        var newState = item.status;

                        //在线下单订单查补,没有带状态信息,需要在客户端做判断

                        //从后台调转查补状态订单退款信息
                        if(newState!=APIWOrderStatuG.unRefund && UIOrderList.List.Count(x=>x.Source== source.Source && (x.ChaJiaState == "查补" || x.ChaJiaState == "退款")) == 0)
                        {
                            if (source.ChaJiaState == "查补")
                            {
                                newState = APIWOrderStatuG.prePay;
                            }

                            if (source.ChaJiaState == "退款")
                            {
                                newState = APIWOrderStatuG.refundAfter;
                            }
                        }
                        else if (source.ChaJiaState == "查补" || source.ChaJiaState == "退款")
                        {
                            source.NoPickup = true;
                        }

                        // State, StateImg and status are rebuilt only when the remap above changed
                        // the status, so other orders keep the values set from item.status.
                        if (newState != item.status)
                        {
                            var status = newState;
                            source.State = InitState(status);
                            source.StateImg = InitStateToImg(status);
                            source.status = status;
                        }

                        UIOrderList.List.Add(source);
                    }

                    try
                    {
                        // Next is invoked on the UI thread; a failure here is only logged, so the
                        // JD list handling and detail hand-off below still run.
                        this.Invoke(new Action(() =>
                        {
                            this.UIOrderList.Next();
                        }));
                    }
                    catch (Exception ex)
                    {
                        LogFactory.FileLoger.WriteError("刷新网址订单数据错误", ex);
                    }

                    // When JDOrderList still has entries, it is emptied. NeedRefreshWEBOrder is
                    // raised only if neither rbPTO nor rbAll is checked.
                    if (this.JDOrderList.List.Count > 0)
                    {
                        if (rbPTO.Checked == false && rbAll.Checked == false)
                        {
                            NeedRefreshWEBOrder = true;
                        }
                        JDOrderList.List.Clear();
                    }
                    // The remembered order's detail and the target list are stored in
                    // FrmSysWOrderInfo's static fields only when that order was found in this
                    // response.
                    if (detail != null)
                    {
                        FrmSysWOrderInfo.TargetDetail = detail;
                        FrmSysWOrderInfo.TargetFormLst = JDOrderList;
                    }

                    
                }
                catch (Exception ex)
                {
                    LogFactory.FileLoger.WriteError("加载网上订单数据", ex);
                    // Any exception from the mapping, including one from the Invoke above, is
                    // logged and its message is shown as an error tip on the UI thread.
                    this.Invoke(new Action(() =>
                    {
                        FrmTips.ShowTipsError(this, ex.Message);
                    }));
                }
              
            });
        }

        /// <summary>
        /// Maps a payment channel to the form's two pay types: channel 1 gives 1, and every other
        /// value gives 0, for example moneyChannel "3" → ToInt 3 → 0.
        /// </summary>
        int GetPayType(int type)
        {
            int type_pay = 0;
            if (type == 1)
            {
                type_pay = 1;
            }
            else
            {
                type_pay = 0;
            }
            return type_pay;
        }
    }
}
