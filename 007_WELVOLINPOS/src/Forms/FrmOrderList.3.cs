/*
 * Runs the order list screen. It builds a filter string from the search box, the date range or
 * held return items, loads the matching orders through BOrders and their lines through
 * BOrdersDetail, and binds the detail arrays to dgvOrderList. Search() chooses between the typed
 * text and the selected order's number through isUseNetOrder. It then calls Search(string), which
 * runs the query and makes its UI updates inside Invoke calls. A hotkey opens the return-goods
 * dialog, F3 can open a QR code browser, and a timer reruns the search.
 * Common.CurrentCounterInfo.LastOrderNoList is shared state that each search clears and refills.
 */
using WELVOLIN.Bll;
using WELVOLIN.Controls.Controls;
using WELVOLIN.Controls.Forms;
using WELVOLIN.Models;
using WELVOLIN.POS.Helpers;
using WELVOLIN.Utils;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace WELVOLIN.POS.Forms
{
    /// <summary>
    /// 订单列表
    /// </summary>
    public partial class FrmOrderList : FrmTemp1
    {


        public FrmOrderList()
        {
            InitializeComponent();
            uctbEx_Search.Focus();
            this.KeyDown += FrmOrderList_KeyDown;
            // Search() reads the box text or the current selection itself, so the click arguments
            // are not passed on.
            uctbEx_Search.SearchClick += (o, e) =>
            {
                //搜索订单
                Search();
            };
            // Columns are not generated from the bound detail arrays; the grid shows only the
            // columns defined in the designer.
            dgvOrderList.AutoGenerateColumns = false;
            this.HotKeyDown += (o, e) =>
            {
                // The hotkey string is mapped to an action with HotKey2Windows.F5 as the second
                // argument. Only OrderListBackOrder is handled, and any other action is ignored.
                var keyAction = WELVOLIN.POS.Helpers.Common.GetHotKeyAction(e.HotKeyStr, HotKey2Windows.F5);
                switch (keyAction)
                {
                    case HotKeyAction.OrderListBackOrder:
                        BackOrder();
                        break;
                }
            };
        }

        private void FrmOrderList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F3)
            {
                //判断是否联网
                if (Api.IsNetAvailable && WELVOLIN.POS.Helpers.Common.blnDebug)
                {

                    // BeginInvoke queues the dialog, so the key handler returns before the modal
                    // window opens.
                    this.BeginInvoke(new Action(() =>
                    {
                        // The query string carries the posid, retailerCorpId, shopId, shopCorpId
                        // and displayCorpId values read from Api cookies.
                        var url = $"http://203.0.113.10:3000?posid={Api.GetCookies("posid")}&retailerCorpId={Api.GetCookies("retailerCorpId")}&shopId={Api.GetCookies("shopId")}&shopCorpId={Api.GetCookies("shopCorpId")}&displayCorpId={Api.GetCookies("displayCorpId")}";
                        var frm = new FrmQRCodeWebBrower(url);
                        frm.ShowDialog(this);
                    }));
                }
            }
        }
        /// <summary>
        /// 搜索订单
        /// </summary>
        private void Search()
        {
            // When isUseNetOrder is true the search box text is the search key. Otherwise the
            // order number of the selected row is used.
            if (isUseNetOrder())
            {
                #region 联网 查询在线订单
                Search(uctbEx_Search.InputText);
                #endregion
            }
            else
            {
                #region 未联网 或者查询在线订单关闭时 查询未完成订单
                UCOrderListItem ucOrderListItem = dgvOrderList.SelectItem as UCOrderListItem;
                if (ucOrderListItem == null)
                {
                    // If nothing is selected in the offline path, no search runs and the list is
                    // left as it is.
                    return;
                }
                OrderListEntity orderListEntity = ucOrderListItem.DataSource as OrderListEntity;
                if (orderListEntity == null)
                {
                    return;
                }
                Search(orderListEntity.OrderNo);
                #endregion
            }
            // Marks the selected list item again after the search rebinds the grid.
            if (dgvOrderList.SelectItem != null)
            {
                (dgvOrderList.SelectItem as UCOrderListItem).Selected = true;
            }
        }
        /// <summary>
        /// 判断是否使用在线订单
        /// </summary>
        /// <returns></returns>
        private bool isUseNetOrder()
        {
            //判断是否联网
            if (Api.IsNetAvailable)
            {
                //判断是否启用在线订单搜索
                if (HSPConfig.IsUseNetOrderSearch.Equals("是"))
                {
                    //启用则返回true
                    return true;
                }
                else
                {
                    //未启用判断是否为赊销订单
                    if (dgvOrderList.SelectItem != null)
                    {
                        UCOrderListItem ucOrderListItem = dgvOrderList.SelectItem as UCOrderListItem;
                        if (ucOrderListItem != null)
                        {
                            OrderListEntity orderListEntity = ucOrderListItem.DataSource as OrderListEntity;
                            if (orderListEntity != null)
                            {
                                // Source is compared as a string, so only the exact text "0" or
                                // "1" matches.
                                if (orderListEntity.Source.Equals("0"))
                                {
                                    return true;
                                }
                                else if ((orderListEntity.Source.Equals("1") && int.Parse(uctb_Cur.Tag.ToString()) == 0 && orderListEntity.Type == 9))
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// 搜索订单
        /// </summary>
        /// <param name="strSearch"></param>
        private void Search(string strSearch)
        {
            //过滤退货单
            var allText = string.Concat(tslblShowSales.Text[0], tslblShowPals.Text[0], tslblShowDiscounts.Text[0]);
            if (allText.IndexOf("退") >= 0)
            {
                dgvDetail.DataSource = null;
                // ShowRetailOrder is queued through the DB logger's BeginInvoke with the login
                // user's IsPartTime flag. Meanwhile this form is closed and disposed on its own
                // thread, and the method returns.
                var blnShow = WELVOLIN.Common.Loger.LogFactory.DBLoger.BeginInvoke((o) =>
                {
                    FormHelper.ShowRetailOrder((int)WELVOLIN.POS.Helpers.Common.LoginUser.IsPartTime);
                }, null);
                this.Invoke(new Action(delegate ()
                {
                    this.Close();
                    this.Dispose();
                    GC.Collect();
                }));
                return;
            }
            // Clears the totals, the shared LastOrderNoList and both grids before querying, so
            // stale order data does not survive a new search.
            this.Invoke(new Action(delegate ()
            {
                dgvOrderList.Focus();
                //先清除订单信息,避免出现使用搜索后回车依旧查询到订单信息
                uctb_Amt.Text = "0.00";
                uctb_Quantity.Text = "0";
                uctb_User.Text = uctb_User.Tag.ToString();
                WELVOLIN.POS.Helpers.Common.CurrentCounterInfo.LastOrderNoList = null;
                dgvOrderList.DataSource = null;
                dgvDetail.DataSource = null;
            }));

            // The "上期记录" entry is treated like an empty search, so it falls back to the held-items
            // or date-range filter.
            if (strSearch.Equals("上期记录"))
            {
                strSearch = null;
            }
            StringBuilder sbWhere = new StringBuilder();
            //判断搜索值是否为空
            if (string.IsNullOrEmpty(strSearch))
            {
                DateTime dtBegin = uctbDate.DateFrom.Date;
                // The end date is moved to the next midnight and used as an exclusive bound, so
                // the whole last day of the range is included.
                DateTime dtEnd = uctbDate.DateTo.Date.AddDays(1);
                var oids = GetOrderIds();
                // When held return items map to order IDs, the filter uses those IDs instead of
                // the date range.
                if (!string.IsNullOrWhiteSpace(oids))
                {
                    sbWhere.AppendFormat("OrderID in ({0})", oids);
                }
                else
                    sbWhere.AppendFormat("CreateTime>='{0}' and CreateTime<'{1}'", dtBegin, dtEnd);

            }
            else
            {
                //去除前后空格
                strSearch = strSearch.Trim();
                // Trailing or leading semicolons are removed after the spaces, so an input such as
                // " 123; " becomes "123".
                strSearch = strSearch.Trim(';');

                if (isUseNetOrder())
                {
                    //拼订单号条件
                    if (strSearch.Length <= 9)
                    {
                        // Single quotes are doubled so that the text stays inside the quoted
                        // pattern.
                        sbWhere.AppendFormat("RealOrderNo like '%{0}%'", strSearch.Replace("'", "''"));
                    }
                    else
                    {
                        sbWhere.AppendFormat("OrderID like '%{0}%'", strSearch.Replace("'", "''"));
                    }
                }
                else
                {
                    //拼订单号条件
                    sbWhere.AppendFormat("RealOrderNo like '%{0}%'", strSearch.Replace("'", "''"));
                }
            }
            // Every branch above starts the filter with a condition, so these clauses can always
            // begin with " and". Held and deleted orders are excluded.
            sbWhere.Append(" and IsHold=0");
            sbWhere.Append(" and (IsDeleted=0 or IsDeleted is null)");
            // When CashWithSale is off, only orders of the logged-in cashier are listed.
            if (!HSPConfig.CashWithSale)
            {
                sbWhere.AppendFormat(" and CashierID='{0}'", WELVOLIN.POS.Helpers.Common.LoginUser.UserInfoId);
            }
            this.Invoke(new Action(delegate ()
            {
                //获取订单列表
                var dtList = BOrders.GetModelList(sbWhere.ToString());
                if (dtList == null || dtList.Count <= 0)
                {
                    if (Api.IsNetAvailable)
                    {
                        // An empty result while online starts a PartnerOrder sync. The list is
                        // cleared now and is not searched again here.
                        PartnerOrder.Instance.Sync();
                    }
                    uctb_Amt.Text = "0.00";
                    uctb_Quantity.Text = "0";
                    uctb_User.Text = uctb_User.Tag.ToString();
                    WELVOLIN.POS.Helpers.Common.CurrentCounterInfo.LastOrderNoList = null;
                    dgvOrderList.DataSource = null;
                    dgvDetail.DataSource = null;
                }
                else
                {
                    //取搜索到订单关联的明细数组列表
                    List<WELVOLIN_Order_Detail[]> listDetailArrays = new List<WELVOLIN_Order_Detail[]>();
                    WELVOLIN.POS.Helpers.Common.CurrentCounterInfo.LastOrderNoList = new List<string>();

                    // Each distinct OrderID is processed once, even when the order query returned
                    // several rows for it.
                    foreach (var item in dtList.GroupBy(o => new { o.OrderID }).Select(m => m.Key).ToList())
                    {
                        WELVOLIN_Order_Detail[] detailArray = BOrdersDetail.GetModelList("OrderID='" + item.OrderID + "'").ToArray();

                        // Detail lines are shown only for finished orders (IsFinish 1), or for any
                        // order while the network is available.
                        if (dtList.FirstOrDefault(t => t.OrderID == item.OrderID)?.IsFinish == 1 || Api.IsNetAvailable == true)
                        {
                            listDetailArrays.Add(detailArray);
                        }

                        // Every non-empty OrderID goes into LastOrderNoList, including orders
                        // whose details were not added to the grid.
                        if (!string.IsNullOrEmpty(item.OrderID))
                        {
                            WELVOLIN.POS.Helpers.Common.CurrentCounterInfo.LastOrderNoList.Add(item.OrderID);
                        }
                    }

                    dgvOrderList.DataSource = listDetailArrays;
                    dgvOrderList.Refresh();
                    // After binding, the first row is selected and its detail array is shown in
                    // the detail grid.
                    if (dgvOrderList.Rows.Count > 0)
                    {
                        dgvOrderList.Rows[0].Selected = true;
                        ShowOrderDetail(listDetailArrays[0]);
                    }
                }
            }));
        }

        /// <summary>
        /// Returns the order IDs, each quoted and separated by commas, whose orderDetail rows have
        /// a basicsUid among the held return items. For example, rows A and B give "'A','B'". With
        /// no rows the result is an empty string, which makes Search use the date filter.
        /// </summary>
        private string GetOrderIds()
        {
            StringBuilder sb = new StringBuilder();
            using (var db = WELVOLIN.DBUpdater.M01_SqlSugarClientFactory.Instance.CreateClientBackData())
            {
                var HoldIDs = GetOrderHoldIDs();
                var sql = string.Format(@"select orderId from orderDetail where basicsUid in ({0}) group by orderId", HoldIDs);
                DataTable dt = db.GetDataTable(sql);
                foreach (DataRow r in dt.Rows)
                {
                    sb.AppendFormat("'{0}',", r["orderId"]);
                }
            }
            // The trim removes the trailing comma left by the last AppendFormat.
            return sb.ToString().Trim(',');
        }

        /// <summary>
        /// Builds the quoted, comma-separated list of distinct BasicsUid values from
        /// Common.OrderBackList. It gives an empty string when IsNullOrEmpty reports no entries.
        /// </summary>
        private string GetOrderHoldIDs()
        {
            StringBuilder sb = new StringBuilder();
            if (!WELVOLIN.POS.Helpers.Common.OrderBackList.IsNullOrEmpty())
            {
                var ls = from b in WELVOLIN.POS.Helpers.Common.OrderBackList
                         group b by b.BasicsUid into g
                         select g.Key;
                foreach (var id in ls)
                {
                    sb.AppendFormat("'{0}',", id);
                }
            }
            return sb.ToString().Trim(',');
        }
        /// <summary>
        /// 退换货功能
        /// </summary>
        private void BackOrder()
        {
            // Each guard shows its tip on the UI thread and stops before the return-goods dialog
            // opens.
            if (dgvOrderList.Rows.Count == 0)
            {
                this.Invoke(new Action(() =>
                {
                    FormHelper.ShowTipsInfo(Ext.CSFormat("无可操作项"));
                }));
                return;
            }
            if (dgvOrderList.SelectItem == null)
            {
                this.Invoke(new Action(() =>
                {
                    FormHelper.ShowTipsInfo(Ext.CSFormat("请选择需要操作的订单"));
                }));
                return;
            }
            var item = dgvOrderList.SelectItem as UCOrderListItem;
            WELVOLIN_Order[] orderArray = item.Order.ToArray();
            // The selected item's orders are passed to the modal FrmReturnGoods, and blnReturned
            // is read after the dialog closes.
            FrmReturnGoods frmReturnGoods = new FrmReturnGoods(orderArray);
            frmReturnGoods.ShowDialog(this);
            if (frmReturnGoods.blnReturned)
            {
                var id = Ext.CSFormat(WELVOLIN_Order.field.OrderID);
                // After a return, a handler is attached that reloads the item's orders by OrderID
                // equal to its OrderNo. It then refreshes the view through current_SelectedChanged
                // the next time the item's selection changes.
                item.SelectedChanged += (o, e) =>
                {
                    WELVOLIN_Order[] newOrderArray = BOrders.GetModelList(id + "='" + item.DataSource.OrderNo + "'").ToArray();
                    item.Order = newOrderArray;
                    current_SelectedChanged(dgvOrderList, new EventArgs());
                };
                dgvOrderList.SelectedIndex = 0;
            }
        }

        private void tmrGetNetOrder_Tick(object sender, EventArgs e)
        {
            // The timer stays stopped while the refresh runs, so a slow search cannot overlap the
            // next tick. It is restarted at the end.
            tmrGetNetOrder.Enabled = false;
            //刷新订单列表
            if (HSPConfig.IsUseNetOrderSearch.Equals("是"))
            {
                Search();
            }
            else
            {
                // In the other case, the timer refreshes only when the selected order meets the
                // same Source and Type rules that isUseNetOrder uses.
                var blnIsNetOrder = false;
                if (dgvOrderList.SelectItem != null)
                {
                    UCOrderListItem ucOrderListItem = dgvOrderList.SelectItem as UCOrderListItem;
                    if (ucOrderListItem != null)
                    {
                        OrderListEntity orderListEntity = ucOrderListItem.DataSource as OrderListEntity;
                        if (orderListEntity != null)
                        {
                            if (orderListEntity.Source.Equals("0"))
                            {
                                blnIsNetOrder = true;
                            }
                            else if ((orderListEntity.Source.Equals("1") && int.Parse(uctb_Cur.Tag.ToString()) == 0 && orderListEntity.Type == 9))
                            {
                                blnIsNetOrder = true;
                            }
                        }
                    }
                }
                if (blnIsNetOrder)
                {
                    Search();
                }
            }
            tmrGetNetOrder.Enabled = true;
        }
    }
}
