/*
 * Searches orders for the order list and maps buffered hotkey actions to the form's buttons, grid
 * and search box. HotAction reads one action code and dispatches it to a button handler, a grid
 * move, a focus change or an on-screen hotkey tip display. QueryOrder runs the search on a
 * background task. It searches locally first, and if that finds nothing and the search box holds
 * text, it queries the API and flattens any refund orders into the same list. Results come back to
 * the UI thread through Invoke, which either clears the grid or stores the orders sorted newest
 * first.
 */
using WELVOLIN.Bll;
using WELVOLIN.Controls.Controls;
using WELVOLIN.Controls.Forms;
using WELVOLIN.Models;
using WELVOLIN.POS.Helpers;
using static WELVOLIN.POS.Helpers.Common;
using WELVOLIN.Utils;
using SqlSugar;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace WELVOLIN.POS.Forms
{
    public partial class FrmOrderList
    {

        void HotAction()
        {
            // IsActive is checked before the buffer is read, so an inactive form never reads it.
            if (!IsActive) return;
            string strHotAction = Common.GetHotActionBuffer();
            switch (strHotAction)
            {
                case Common.SAUPermission_Order_ReturnsOut:
                    // The button handlers are passed a null sender and null arguments, so they
                    // must not rely on either.
                    btnReturnGoods_BtnClick(null, null);
                    break;
                case Common.SAUPermission_Order_PrintOrder:
                    btnPrint_BtnClick(null, null);
                    break;
                case Common.HotAction_GridDown:
                    uc.Next();
                    break;
                case Common.HotAction_GridUp:
                    uc.Last();
                    break;
                case Common.HotAction_Search:
                    // Focus goes to the outer input control first and then to its inner text box,
                    // so the caret lands where typing works.
                    this.ActiveControl = txtInput;
                    this.ActiveControl = txtInput.txtInput;
                    break;
                case Common.SAUPermission_Order_HotKeyTips:
                    {
                        // Each tip is anchored to its control's screen rectangle; the search tip
                        // is shifted 100 pixels left by its Offset.
                        List<HotKeyTipsEntity> lstTips = new List<HotKeyTipsEntity>() { 
                            new HotKeyTipsEntity() { 
                            Keys = new List<string>() { Common.HotAction_Search },
                                TipLocation = AnchorTipsLocation.RIGHTTOP,
                                Rect = txtInput.RectangleToScreen(txtInput.ClientRectangle),
                                Offset = new Point(-100, 0)},
                            new HotKeyTipsEntity() { 
                            Keys = new List<string>() { Common.SAUPermission_Order_PrintOrder },
                                TipLocation = AnchorTipsLocation.LEFTTOP,
                                Rect = btnPrint.RectangleToScreen(btnPrint.ClientRectangle)},
                            new HotKeyTipsEntity() { 
                            Keys = new List<string>() { Common.HotAction_GridUp, Common.HotAction_GridDown },
                                TipLocation = AnchorTipsLocation.RIGHTTOP,
                                Rect = uc.RectangleToScreen(uc.ClientRectangle)},
                            new HotKeyTipsEntity() { 
                            Keys = new List<string>() { Common.SAUPermission_Order_ReturnsOut },
                                TipLocation = AnchorTipsLocation.LEFTTOP,
                                Rect = btnReturnGoods.RectangleToScreen(btnReturnGoods.ClientRectangle)},
                            };
                        Common.ShowHotkeyHelper(lstTips, "快速键提示");
                        var location = ucOrderPreview1.ClientRectangle;
                        location = ucOrderPreview1.RectangleToScreen(location);
                        // The preview's screen rectangle is moved 250 pixels left before the
                        // general tips window is anchored to it.
                        location.Offset(-250, 0);
                        FrmAnchorTips.ShowTips(location, "快速键操作提示", AnchorTipsLocation.RIGHTTOP);
                    }
                    break;
            }
        }
        void QueryOrder(string strWhere)
        {

            // The same limit of 200 is passed to both the local search and the API lookup.
            int intCount = 200;
            List<OrderListEntity> lst = new List<OrderListEntity>();
            #region 离线订单


            Task.Factory.StartNew(() =>
            {
                var result = orderBll.SearchOrder(strWhere, intCount);
                List<WELVOLIN_Order> orders = null;
                if (result.Code == ResultCode.Success)
                {
                    // A successful local search that returns no rows falls back to the API only
                    // when the trimmed input is non-empty; a failed local search skips the API
                    // entirely.
                    if (result.Result != null && result.Result.Count > 0)
                    {
                        orders = result.Result;
                    }
                    else if (!string.IsNullOrEmpty(txtInput.InputText.Trim()))
                    {
                        var apiOrder = GetApiOrder(txtInput.InputText.Trim(), intCount);
                        if (apiOrder.code == "API_SUCCESS_CODE" && apiOrder.orders != null && apiOrder.orders.Count > 0)
                        {
                            var order = apiOrder.orders.GetEnumerator();
                            orders = new List<WELVOLIN_Order>();
                            while (order.MoveNext())
                            {
                                if (order.Current != null)
                                {
                                    // Orders are de-duplicated by code, so the first order seen
                                    // with a given all_order_code is kept and later ones are
                                    // skipped.
                                    if (orders.Any(p => p.OrderID == order.Current.all_order_code) == false)
                                    {
                                        orders.Add(GetOrderWithApi(order.Current));
                                    }
                                }
                                if (order.Current != null && order.Current.refundOrder != null)
                                {
                                    foreach (var p1 in order.Current.refundOrder)
                                    {
                                        if (orders.Any(p => p.OrderID == p1.all_order_code) == false)
                                        {
                                            var re = GetOrderWithApi(p1);
                                            orders.Add(re);
                                            // A refund entry gets OrderState 1 and its parent's
                                            // order code in Remarks, which ties it to the order it
                                            // refunds.
                                            re.OrderState = 1;
                                            re.Remarks = order.Current.all_order_code;
                                        }
                                    }
                                }
                            }
                            // Sorting puts the newest order first, so refunds end up interleaved
                            // with sales by creation time.
                            orders = orders.OrderByDescending(p => p.CreateTime).ToList();
                        }
                    }
                }
                // The list is handed to Invoke so that the grid and the orders field are only
                // touched on the UI thread.
                Invoke(new Action(
                    () =>
                    {

                        // A null list, left by a failed search or an empty API reply, clears the
                        // grid and leaves this.orders as it was.
                        if (orders==null||orders.Count == 0)
                        {
                            uc.Clear();
                            return;
                        }

                        // Local results have not been sorted before this point, so this sort
                        // applies newest-first order to both sources.
                        this.orders = orders.OrderByDescending(p => p.CreateTime).ToList();
                    }));
            });
            #endregion
        }
    }


}
