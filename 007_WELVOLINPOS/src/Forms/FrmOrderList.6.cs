/*
 * Loads the shop's orders on a background task and shows them in the order list control. It
 * fetches orders for the current time filter. Outside the retail version, it first adds refund
 * entries from lstUnline whose parent order was fetched, sorted newest first. On the UI thread it
 * appends the fetched orders, binds the combined list and clears the search text.
 */
using WELVOLIN.Bll.Bll;
using WELVOLIN.Common;
using WELVOLIN.Common.Exceptions;
using WELVOLIN.Common.Log;
using WELVOLIN.Controls;
using WELVOLIN.Controls.Controls;
using WELVOLIN.Controls.Forms;
using WELVOLIN.Models;
using WELVOLIN.POS.Helpers;
using WELVOLIN.POS.Model;
using WELVOLIN.Utils;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace WELVOLIN.POS.Forms
{
    public partial class FrmOrderList : FrmTemp1
    {
        void LoadData()
        {
            // Switches off the WinForms cross-thread access check for the whole process, not just
            // this form.
            Control.CheckForIllegalCrossThreadCalls = false;
            var lst = new List<OrderListEntity>();
            Task.Factory.StartNew(() =>
            {
                bool isSaveCloud = AppPublishConfig.Instance.IsSaveCloud;
                // Queries by shop, cloud-save flag, selected time filter and the configured page
                // size.
                var res = AppClient.ProxyInstance.Bll_WELVOLIN_Order_GetList(AppPublishConfig.Instance.ShopID,
        isSaveCloud,
        timeFilter.CurrentTimeFilter.Value,
        DateTime.MinValue,
        DateTime.MinValue,
        AppPublishConfig.Instance.IsSearchOrderPageSize);
                List<WELVOLIN_Order> lst1 = res.Data;
                if (!AppPublishConfig.Instance.IsRetailVersion && lstUnline.Count > 0)
                {
                    foreach(var p in lstUnline)
                    {
                        // A refund entry is kept only if its parent order is in this result, so no
                        // refunds are listed when the query returned no data.
                        if(lst1 == null || !lst1.Any(o=>o.OrderID==p.parentOrder))
                        {
                            continue;
                        }
                        // Skips refunds whose number already exists as a fetched order, so the
                        // same order is not shown twice.
                        if(lst1.Any(o=>o.OrderID == p.no))
                        {
                            //重复两条
                            continue;
                        }
                        lst.Add(new OrderListEntity()
                        {
                            ID = p.no,
                            OrderNo = p.no,
                            Money = "退款订单",
                            Date = p.tradeDate,
                            User = "--",
                            IsRerutnOrder = true,
                            IsSaveCloud = false,
                            Source = new WELVOLIN_Order() { IsReturnOrder = 1, ReturnSourceOrder = p.parentOrder ,OrderID = p.no}
                        });
                    }
                    // Only the local refund entries are sorted; fetched orders are appended after
                    // them in server order.
                    lst = lst.OrderByDescending(p => p.Date).ToList();
                }
                ControlHelper.ThreadInvokerControl(this, () =>
                {
                    // On failure lst still holds any refund entries, and they are bound together
                    // with the error tip.
                    if (res.Code == ResultCode.Success)
                    {
                        if (lst1 != null && lst1.Count > 0)
                        {
                            foreach (var p in lst1)
                            {
                                lst.Add(new OrderListEntity()
                                {
                                    ID = p.OrderID,
                                    OrderNo = p.OrderID,
                                    Money = p.ReceivableMoney.ToString("F0"),
                                    Date = p.CreateTime,
                                    User = p.CreateUserName,
                                    IsRerutnOrder = p.IsReturnOrder.ToBool(),
                                    IsSaveCloud = p.IsSaveCloud == 1,
                                    Source = p
                                });
                            }
                        }
                    }
                    else
                    {
                        FrmTips.ShowTipsError(this, "未能检索到订单：" + res.ErrorMsg);
                    }
                    // Binding runs on both paths, replacing whatever the control showed before.
                    orderListControl1.SetSource(lst);
                    txt.InputText = "";
                });
            });
        }
    }
}
