/*
 * Fetches one page of up to ten orders from the remote API on a background thread and loads them
 * into the form's grid. The label lblDataStatus chooses which order status is requested, and its
 * text is also stored on every order. Once the reply arrives, the work moves to the form's UI
 * thread. There, each order and its goods are turned into WOrderEntity and WOrderGoodsEntity
 * records, and a short price-difference label is worked out for each order. The page number
 * decides whether the grid gets its first page or more rows, and whether the "more" button is
 * shown. An empty or failed page lowers the shared PageNumber counter by one.
 */
using WELVOLIN.Bll;
using WELVOLIN.Common;
using WELVOLIN.Common.Config;
using WELVOLIN.Common.DataBase;
using WELVOLIN.Common.Users;
using WELVOLIN.Controls;
using WELVOLIN.Controls.Controls;
using WELVOLIN.Controls.Forms;
using WELVOLIN.Models;
using WELVOLIN.POS.Helpers;
using WELVOLIN.POS.SqlServerHelper;
using WELVOLIN.Utils;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace WELVOLIN.POS.Forms
{
    public partial class FrmWOrderList : WELVOLIN.Controls.Forms.FrmTemp1
    {
        /// <summary>
        /// 同步数据
        /// </summary>
        /// <param name="page">页数</param>
        private void SynData(int page)
        {
            // The thread is marked as a background thread, so it does not keep the process alive.
            // Nothing waits for it to finish, and each call starts its own thread.
            new Thread(() =>
            {
                try
                {
                    API_WOrder data = null;

                    // The label's text picks the status to request. The four listed texts each map
                    // to one status, and any other text, including an empty one, falls to the
                    // default case. Every request asks for the given page with a page size of 10.
                    switch (lblDataStatus.Text)
                    {
                        case "取消":
                            data = Helpers.APIHelper.GetWOrder(APIWOrderStatusRequest.cancel, page, 10);
                            break;
                        case "配送中":
                            data = Helpers.APIHelper.GetWOrder(APIWOrderStatusRequest.delivering, page, 10);
                            break;
                        case "已完成":
                            data = Helpers.APIHelper.GetWOrder(APIWOrderStatusRequest.done, page, 10);
                            break;
                        case "审核不通过":
                            data = Helpers.APIHelper.GetWOrder(APIWOrderStatusRequest.confirm, page, 10);
                            break;

                        default:
                            data = Helpers.APIHelper.GetWOrder(APIWOrderStatusRequest.confirmed, page, 10);
                            break;
                    }

                    // Writes a database log entry at "Critical" level with the current status
                    // text, the page and the logged-in user's name. This runs on every fetch,
                    // before the reply has been checked.
                    WELVOLIN.Common.Loger.LogFactory.DBLoger.Write($"订单查询-内存溢出异常{lblDataStatus.Text},页码:{page}", "Critical", WELVOLIN.POS.Helpers.Common.LoginUser.UseName);

                    // Everything from here on runs on the form's thread, because it touches the
                    // grid and other controls.
                    ControlHelper.ThreadInvokerControl(this, () =>
                    {
                        try
                        {
                            // If data were null, reading data.code would throw, and the general
                            // catch below would log and report it. A successful reply with zero
                            // orders goes to the else branch, just like a failed one.
                            if (data.code == APIRequestStatus.Success && data.orders.Count > 0)
                            {
                                List<WOrderEntity> records = new List<WOrderEntity>();

                                // Orders are walked from last to first, so the records reach the
                                // grid in the reverse of the API's order.
                                for (int i = data.orders.Count() - 1; i >= 0; i--)
                                {
                                    var _row = data.orders[i];
                                    List<WOrderGoodsEntity> details = new List<WOrderGoodsEntity>();
                                    foreach (var item in _row.goods)
                                    {
                                        var entity = new WOrderGoodsEntity();
                                        entity.ID = item.goodsId;
                                        entity.Code = item.goodsCode;
                                        entity.Unit = item.goodsSpec;

                                        // Only the text before the first comma of goodsSpec is
                                        // kept. For example, "a,b" becomes "a", and a spec with no
                                        // comma is kept whole.
                                        entity.Unit = item.goodsSpec.Split(',')[0];
                                        entity.Name = item.goodsName;
                                        entity.Amount = item.quantity;
                                        entity.Price = item.distributionPrice;
                                        entity.Remark = item.goodsUnit;

                                        entity.KCZT = item.goodsStoreQuantity;
                                        // A null transfer quantity becomes 0.
                                        entity.DBSL = item.transferQuantity ?? 0;
                                        // Fixed defaults: a discount of 1, a payment of 0, no sale
                                        // mode and a score of "0". YS and Avg both copy the
                                        // distribution price.
                                        entity.Discount = 1;
                                        entity.Payment1 = 0;
                                        entity.YS = item.distributionPrice;
                                        entity.SaleMode = "";
                                        entity.Score = "0";
                                        entity.SNQRSL = item.storeQuantity;
                                        entity.CKQRSL = item.warehouseQuantity;
                                        entity.Avg = item.distributionPrice;
                                        details.Add(entity);
                                    }

                                    var entityor = new WOrderEntity();
                                    entityor.ID = _row.ID;
                                    entityor.Code = _row.Code;
                                    entityor.shippingWay = _row.shippingWay;
                                    entityor.shippingWayTxt = _row.shippingWayTxt;
                                    entityor.orderTime = _row.orderTime;
                                    entityor.takeSelf = _row.takeSelf;

                                    entityor.WOrderType = _row.orderType;
                                    entityor.WOrderTypeTxt = _row.orderTypeTxt;

                                    entityor.storeId = _row.storeId;
                                    entityor.storeName = _row.storeName;

                                    entityor.buyUserName = _row.buyUserName;
                                    entityor.buyUserPhone = _row.buyUserPhone;
                                    entityor.remark = _row.remark;
                                    entityor.storeUserId = _row.storeUserId;
                                    // The order is tagged with the label text as it reads at
                                    // mapping time, not with a status from the API.
                                    entityor.DataStatus = lblDataStatus.Text;
                                    entityor.Goods = details;
                                    // Only the value 2 counts as hastened. Any other value gives
                                    // false.
                                    entityor.IsHastily = _row.isHastily == 2;
                                    entityor.IsPaid = _row.ispaid;
                                    entityor.pickupTime = Ext.ToDateOrNull(_row.pickupTime);
                                    // The total is the sum of the goods' quantities. For example,
                                    // quantities 2 and 3 give 5, and an order with no goods gives
                                    // 0.
                                    entityor.TotalAmount = details.Sum(g => g.Amount);
                                    entityor.Discount = _row.discount;
                                    entityor.Money = _row.money;
                                    // If the pay code is not in the PayTypes dictionary, PayType
                                    // is an empty string and no exception is thrown.
                                    entityor.PayType = WELVOLIN.POS.Helpers.Common.PayTypes.ContainsKey(_row.payCode) ? WELVOLIN.POS.Helpers.Common.PayTypes[_row.payCode] : "";
                                    entityor.payCode = _row.payCode;
                                    entityor.FHDiscount = _row.FHDiscount;
                                    entityor.diffMoney = _row.diffMoney;
                                    entityor.diffStatus = _row.diffStatus;
                                    entityor.ticketMoney = _row.ticketMoney;
                                    entityor.actuallyTakeMoney = _row.actuallyTakeMoney;
                                    entityor.refundStatus = _row.refundStatus;
                                    entityor.refundTotalMoney = _row.refundTotalMoney;
                                    entityor.isStored = _row.isStored;
                                    entityor.deliveryIntervalTime = _row.deliveryIntervalTime;

                                    // OperateDesc is only set when diffMoney has a non-zero value
                                    // and diffStatus is not null. Any status other than 0, 1 or 2
                                    // leaves it unset.
                                    if (_row.diffMoney != null && _row.diffMoney.Value != 0)
                                    {
                                        //差价状态         
                                        if (_row.diffStatus != null)
                                        {
                                            if (_row.diffStatus == 2)//客户缺货未补差价
                                            {
                                                entityor.OperateDesc = "退";
                                            }
                                            else if (_row.diffStatus == 0)//待处理
                                            {
                                                //差价
                                                if (_row.diffMoney > 0)
                                                {
                                                    // For status 0 or 1, a positive difference gives
                                                    // "差", and a negative one gives "应退款". For example,
                                                    // diffMoney of -3.5 with status 0 gives "应退款".
                                                    entityor.OperateDesc = "差";
                                                }
                                                else
                                                {
                                                    //应退款
                                                    entityor.OperateDesc = "应退款";
                                                }
                                            }
                                            else if (_row.diffStatus == 1)//商家缺货未退差价
                                            {
                                                //差价
                                                if (_row.diffMoney > 0)
                                                {
                                                    entityor.OperateDesc = "差";
                                                }
                                                else
                                                {
                                                    //应退款
                                                    entityor.OperateDesc = "应退款";
                                                }
                                            }
                                        }
                                    }

                                    entityor.refundDesc = _row.refundReason;

                                    records.Add(entityor);
                                }

                                // The second argument is false only for page 1. This lets the grid
                                // tell the first page apart from later pages.
                                this.gridControl1.SetSource(records, page != 1);

                                if (page != 1)
                                {
                                    // For later pages, the grid moves to its last row.
                                    this.gridControl1.GotoLastRow();
                                }
                                else
                                {
                                    // Each order adds exactly one record, so in this branch the
                                    // count is above zero and the button is made visible.
                                    ControlHelper.ThreadInvokerControl(sbtnMore, () =>
                                    {
                                        sbtnMore.Visible = (records.Count > 0);
                                    });
                                }
                            }
                            else
                            {
                                // An empty or failed first page hides the "more" button. Later
                                // pages leave it as it is.
                                if (page == 1)
                                {
                                    ControlHelper.ThreadInvokerControl(sbtnMore, () =>
                                    {
                                        sbtnMore.Visible = false;
                                    });
                                }

                                // The form's PageNumber counter is lowered by one whenever a page
                                // brings no orders or the request fails, and this includes page 1.
                                PageNumber--;

                                // A successful reply with no orders shows an information message.
                                // A failed reply shows an error tip with the API's msg text.
                                if (data.code == APIRequestStatus.Success)
                                {
                                    ShowMoreMsg("没有获取到更多数据了");
                                }
                                else
                                {
                                    FrmTips.ShowTipsError(this, "同步数据出错：" + data.msg);
                                }
                            }
                        }
                        catch (OutOfMemoryException exx)
                        {
                            // Out-of-memory errors show only a tip and are not written to the file
                            // log, unlike other exceptions. The call is already on the UI thread,
                            // so the extra invoke only wraps the tip.
                            ControlHelper.ThreadInvokerControl(this, () =>
                            {
                                FrmTips.ShowTipsError(this, $"订单内存溢出异常:{exx.Message}");
                            });
                            return;

                        }
                        catch (Exception ex)
                        {
                            // Any other mapping or grid error is written to the file log and shown
                            // as an error tip.
                            WELVOLIN.Common.Loger.LogFactory.FileLoger.WriteError("同步数据出错", ex);
                            ControlHelper.ThreadInvokerControl(this, () =>
                            {
                                FrmTips.ShowTipsError(this, "同步数据出错：" + ex.Message);

                            });
                        }
                    });
                }
                catch (Exception ex)
                {
                    // This catch covers the fetch and the log write on the worker thread. The tip
                    // is shown on the UI thread through an invoke.
                    WELVOLIN.Common.Loger.LogFactory.FileLoger.WriteError("同步数据出错", ex);
                    // Errors from the fetch or the log write never reach the UI-thread block
                    // above. They are handled here, and no grid or button state is changed.
                    ControlHelper.ThreadInvokerControl(this, () =>
                    {
                        FrmTips.ShowTipsError(this, "同步数据出错：" + ex.Message);
                    });
                }
            })
            { IsBackground = true }.Start();
        }

    }
}
