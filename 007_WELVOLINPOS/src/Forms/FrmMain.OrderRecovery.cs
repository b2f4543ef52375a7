/*
 * Restores and maintains the checkout cart for the self-service ordering form. When the form
 * becomes visible, it defers loading categories and the last order's totals, then looks for an
 * order in "Order_Pay_Status_Confirming" status. That order is either finished (through a dialog
 * or by polling the payment API) or copied back into the cart. Cart edits flow through
 * ucShopingCart1_SourceChanged, which marks order details for insert, update or delete, renumbers
 * rows and recalculates. ucPagerControl1_ShowChanged then rebinds the visible page and decides
 * which row stays selected.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using WELVOLIN.Bll;
using WELVOLIN.Common;
using WELVOLIN.Controls;
using WELVOLIN.Controls.Controls;
using WELVOLIN.Controls.Forms;
using WELVOLIN.Models;
using WELVOLIN.POS.Helpers;
using WELVOLIN.Utils;


namespace WELVOLIN.POS.Forms
{
    /// <summary>
    /// 餐饮自助点菜窗体。
    /// </summary>
    public partial class FrmMain : FrmBase
    {
        #region 方法

        /// <summary>
        /// 加载最近一笔订单
        /// </summary>
        internal void LoadLastOrder()
        {
            // Only a Successful result updates the labels; otherwise they keep their previous
            // text. Each amount uses DecimalManager.DecimalPlaces, so with 2 places an ActualMoney
            // of 12.5 shows as "12.50".
            ExcuteResultMsg<WELVOLIN_Order> order = new OrderBll().SearchLastOrder();
            if (order.ResultCode == ResultCode.Successful)
            {
                KCLOLDKNGMIECJAPMHCLILMLBOAOCKLOALOI.Text = order.Result.ActualMoney.ToString("F" + DecimalManager.DecimalPlaces);

                DDCFMPDLOKMOFPMCCPOAGOCDIENKGDABIKNG.Text = order.Result.OrderMoney.ToString("F" + DecimalManager.DecimalPlaces);

                KGNCEHGGCLMHKHENBHNBMFNCHJFGIHEOHNKO.Text = order.Result.GiveChange.ToString("F" + DecimalManager.DecimalPlaces);

                // The same three amounts are written to a second set of labels.
                BKOHAEANIAPJEJBHEAFLGLAPDHAJJOCOIHEL.Text = order.Result.ActualMoney.ToString("F" + DecimalManager.DecimalPlaces);

                NEFEIJDKPKCCDBGAFJNIMKHECGJOOKADLEOM.Text = order.Result.OrderMoney.ToString("F" + DecimalManager.DecimalPlaces);

                EPHJNCKCICJPFKHKAOBLDMHCHPBLEEGPLMPC.Text = order.Result.GiveChange.ToString("F" + DecimalManager.DecimalPlaces);
            }
        }

        /// <summary>
        /// shopingcart添加或者变更事件
        /// </summary>
        private void ucShopingCart1_SourceChanged(object sender, EventArgs e)
        {
            // Assumes the event is raised by a cart item control; any other sender makes this cast
            // throw.
            UCShopingCartItemBase cartItem = (UCShopingCartItemBase)sender;
            // The cart row is matched to the first order detail with the same GoodsId; with no
            // match nothing changes and no recalculation runs.
            WELVOLIN_Order_Detail orderDetail = m_currentOrder.LstDetails.Find(s => s.GoodsId == cartItem.DataSource.GoodsID);
            if (orderDetail == null)
                return;

            // nudSaleNum is text, so a non-numeric value makes Convert.ToDecimal throw. Zero or
            // negative quantities remove the item.
            if (Convert.ToDecimal(cartItem.DataSource.nudSaleNum) <= 0)
            {
                //数量为0时移除商品
                if (orderDetail.Identify == DBOperationType.Insert)
                    m_currentOrder.LstDetails.Remove(orderDetail);
                else
                    orderDetail.Identify = DBOperationType.Delete;

                // The entity is removed from the full cart list by reference, then every row is
                // renumbered so sort numbers stay contiguous.
                NHHCJOENPJICNNJGNKJAGMBNNLIKDCPGMINK.RemoveAll(s => s == cartItem.DataSource);
                ResetSort();
            }
            else if (orderDetail.Identify != DBOperationType.Insert)
            {
                // Existing details become Update, while details still marked Insert keep that mark
                // so they are not turned into updates.
                orderDetail.Identify = DBOperationType.Update;
            }
            // Totals are recomputed after every add, change or removal, before the pager is
            // adjusted.
            Calculation();

            //购物车当前页没有数据时，重新定位到最后一页
            if (OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO.Source.Count <= 0)
            {
                // Sets the page start so the last PageSize items are shown; for example, 7 items
                // with a PageSize of 5 gives StartIndex 2, showing items 3 to 7.
                NEIJFCMKDNFOJJGOOCGDNHJGHJLMHFHOAGLC.StartIndex = NHHCJOENPJICNNJGNKJAGMBNNLIKDCPGMINK.Count - OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO.PageSize;
                NEIJFCMKDNFOJJGOOCGDNHJGHJLMHFHOAGLC.Reload();
            }
        }

        /// <summary>
        /// 强制重新顺序赋值(从1开始)
        /// </summary>
        private void ResetSort()
        {
            // ItemSort follows list order starting at 1; removing the second of three rows leaves
            // sorts 1 and 2.
            for (int i = 0; i < NHHCJOENPJICNNJGNKJAGMBNNLIKDCPGMINK.Count; i++)
            {
                ((ShopingCartItemEntity)NHHCJOENPJICNNJGNKJAGMBNNLIKDCPGMINK[i]).ItemSort = i + 1;
            }
        }

        /// <summary>
        /// 分页控件展示数据发生变更
        /// </summary>
        private void ucPagerControl1_ShowChanged(List<object> currentSource)
        {
            //让查询结果在购物车显示
            OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO.Source = currentSource.Cast<ShopingCartItemEntity>().ToList();

            // The selected entity must be captured before ReloadSource rebuilds the item controls,
            // because afterwards SelectItem no longer refers to the old row.
            ShopingCartItemEntity oldEntity = null; //原来的Source里面选中的对象
            if (OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO.SelectItem != null)
                oldEntity = OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO.SelectItem.DataSource;

            OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO.ReloadSource();
            // An emptied cart (cleared, parked or paid) has no row to select.
            if (OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO.Source.Count == 0) return;

            // With no earlier selection, the control bound to the page's first entity is selected.
            if (oldEntity == null)
            {//如果没有选中，则选中第一条数据
                foreach (UCShopingCartItemBase item in OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO.Controls)
                {
                    if (item.DataSource == OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO.Source[0])
                    {
                        OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO.SetSelectItem(item);
                        break;
                    }
                }
            }else{
                // The old entity is still on the new page, so the selection is placed relative to
                // its position.
                if (OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO.Source.Contains(oldEntity)){
                    for (int i = 0; i < OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO.Source.Count; i++){
                        if (OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO.Source[i] == oldEntity){
                            //设置Shopingcart的选中状态
                            foreach (UCShopingCartItemBase item in OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO.Controls){
                                // The selected control is matched at an offset from the old
                                // entity's position. That offset is
                                // NKMAHEMHICHJLEKCIBOLLFGABIKFCHBEOAOM, so the selection moves one
                                // row in the paging direction. At either end of Source the old
                                // entity stays selected.
                                if (item.DataSource == OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO.Source[Math.Min(Math.Max(i + NKMAHEMHICHJLEKCIBOLLFGABIKFCHBEOAOM, 0), OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO.Source.Count - 1)]){
                                    OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO.SetSelectItem(item);
                                    break;
                                }
                            }
                            // Stops scanning Source once the old entity's index has been handled.
                            break;
                        }
                    }
                    return;
                }

                // The old entity has left the page. Moving forward (1) selects the visible control
                // bound to Source[0]; moving back (-1) selects the first control. Any other value
                // leaves the selection unset.
                if (NKMAHEMHICHJLEKCIBOLLFGABIKFCHBEOAOM == 1){ //当往下顺序查看数据的时候，选中显示的第一项
                    foreach (UCShopingCartItemBase item in OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO.Controls)
                    {
                        if (item.Visible == true && item.DataSource == OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO.Source[0])
                        {
                            //设置Shopingcart的选中状态
                            OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO.SetSelectItem(item);
                            break;
                        }
                    }
                }
                else if (NKMAHEMHICHJLEKCIBOLLFGABIKFCHBEOAOM == -1){ //当往上顺序查看数据的时候，选中第一个控件
                    OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO.SetSelectItem(OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO.Controls[0] as UCShopingCartItemBase);
                }
             
            }
        }

        /// <summary>
        /// 定时设置输入焦点
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The input mode "Keyboard" sends focus to one input box; any other value sends it to
            // the other. Exceptions are swallowed so the timer keeps ticking.
            try
            {
                if (SystemConfig.Instance.InputMode == "Keyboard") //默认使用键盘输入
                    this.ActiveControl = IJCMKCJCNIBGNPOGGBODLBIAANBFMJIGPABO.txtInput;
                else //使用扫码输入条码
                    this.ActiveControl = NCGDBBJFEBFHCKCGHFBNPIOGHDEFCBEAJEKM.txtInput;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Painting is locked for the whole handler and unlocked in finally, so it is restored even
        /// if recovery throws.
        /// </summary>
        private void FrmMain_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                //锁定控件，防止更新，显示的时候调整界面位置导致所有控件重新刷新
                this.LockControlPaint();
                // This control's Enabled follows visibility, so it is switched off while the form
                // is hidden.
                JBMCEGKKCLKJEJPCJNNMJBLBFBCJJJFEPIDN.Enabled = Visible;

                if (Visible)
                {
                    //清空上次称重的数据
                    NLADMAEPGMBJGKNNJHNCFPHAPPOMHHLJJPMH = null;

                    #region 窗体显示时，检查是否全屏显示,在有两个屏幕的情况下
                    // With two or more screens, a form away from the origin is made Normal, moved
                    // to (0, 0) and maximized again, so it fills the screen at the origin.
                    Screen[] screens = System.Windows.Forms.Screen.AllScreens;
                    if (screens.Count() >= 2)
                    {
                        if (Location.X != 0 || Location.Y != 0)
                        {
                            this.WindowState = FormWindowState.Normal;
                            this.Location = new Point(0, 0);
                            this.WindowState = FormWindowState.Maximized;
                        } 
                    }
                    #endregion

                    // A one-shot 10 ms timer that disables itself on its first tick. It runs
                    // LoadRootClass and then LoadLastOrder once, after this handler has finished,
                    // so the order-recovery code below runs before them.
                    Timer timer = new Timer();
                    timer.Interval = 10;
                    timer.Tick += (s, ec)=>
                    {
                        timer.Enabled = false;

                        //加载分类
                        LoadRootClass();


                        //加载最后一笔订单
                        LoadLastOrder();
                    };
                    timer.Enabled = true;

                    #region 窗体显示时，判断并弹出修复未完成的订单
                    // Only the first confirming order is handled each time the form is shown.
                    var orders = new OrderBll().SearchOrder("Order_Pay_Status_Confirming", null);
                    if (orders.ResultCode == ResultCode.Successful && orders.Result != null && orders.Result.Count > 0)
                    {
                        var order = orders.Result[0];
                        // Orders with a payment entry matching jd go through payment confirmation;
                        // others are loaded back into the cart.
                        if (order.LstPays.Any(jd))
                        {
                            bool checkPay = true;
                            // When NetLevel is 1 or less, the cashier decides through a dialog and
                            // no payment query is made, even if the dialog is cancelled.
                            if (WELVOLIN.POS.Helpers.Common.NetLevel <= 1)
                            {
                                if (FrmDialog.ShowDialog(this, "订单号：" + order.OrderID + " 支付失败，请修复订单后可继续购物，金额：" + order.OrderMoney, "订单修复", true, true, false, true, new Size(0, 50)) == DialogResult.OK)
                                {
                                    order.LastOptionDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                                    // The order is finished only when the rounded amount is
                                    // covered by the net payment; for example, OrderMoney 10.004
                                    // rounds to 10.00, and ActualMoney 20 minus GiveChange 10
                                    // gives 10, so IsFinish becomes 1.
                                    if (Math.Round(order.OrderMoney, 2) <= order.ActualMoney - order.GiveChange)
                                    {
                                        order.IsFinish = 1;
                                    }
                                    WELVOLIN_Order_PayList pay = order.LstPays.FirstOrDefault(je);
                                    pay.Identify = DBOperationType.Update;
                                    pay.PayDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                                    pay.IsVer = 1;
                                    order.LstDetails.ForEach(jf);
                                    order.Identify = DBOperationType.Update;
                                    // The order is saved with its updated payment and details,
                                    // then its cached copy is cleared.
                                    new OrderBll().SaveOrder(order);
                                    WELVOLIN.POS.Helpers.Common.ClearCacheOrder(order.OrderID);
                                }
                                checkPay = false;
                            }

                            if (checkPay)
                            {
                                // Otherwise the payment is polled through CheckOrderCodePay, with
                                // a "please wait" message shown.
                                ControlHelper.ThreadRunExt(this, () => CheckOrderCodePay(order), null, this, true, "请稍候...", 200);
                            }
                        }else{
                            // A JSON round trip gives the cart its own copy of the order, separate
                            // from the object returned by the search.
                            m_currentOrder = Json.ToJsonObject<WELVOLIN_Order>(Json.ToJson(order));

                            //订单中有会员时加载会员信息
                            if (!string.IsNullOrEmpty(order.VipPhone))
                            {
                                // Only card and phone are taken from the order to restore the
                                // member.
                                API_VIPUser result = new API_VIPUser();
                                result.card = order.VipCard;
                                result.phone = order.VipPhone;
                                ADBBNLGLEADJEBIAKAICDOOHBGOHFJCANGJA(result);
                            }
                            foreach (var item in order.LstDetails)
                            {
                                // Each detail is rebuilt as a cart entity, with the quantity
                                // formatted to the configured decimal places.
                                ShopingCartItemEntity entity = new ShopingCartItemEntity { BarCode = item.GoodsCode, GoodsID = item.GoodsId, Name = item.GoodsName, Unit = item.GoodsUnit, };
                                entity.nudNum = item.SaleNum.ToString("F" + DecimalManager.DecimalPlaces);
                                entity.nudSaleNum = item.SaleNum.ToString("F" + DecimalManager.DecimalPlaces);
                                // The sale price falls back to a price when GoodsMoney is null or
                                // 0: ActualPrice if it is positive, otherwise GoodsPrice.
                                entity.nudSalePrice = ((item.GoodsMoney ?? 0) == 0 ? (item.ActualPrice > 0 ? item.ActualPrice : item.GoodsPrice).ToString("F" + DecimalManager.DecimalPlaces) : item.GoodsMoney.Value.ToString("F" + DecimalManager.DecimalPlaces));
                                entity.ItemSort = m_currentOrder.LstDetails.Count+1;
                                // The original detail is kept on the entity and also passed to
                                // AddGoods.
                                entity.DataSourceExt = item;
                                AddGoods(entity, item);
                            }
                        }
                        
                    }
                    #endregion

                    Timer timer2 = new Timer();
                    timer2.Interval = 500;
                    timer2.Enabled = true;
                    timer2.Tick += (s, t) =>
                    {
                        timer2.Enabled = false;
                    }; 
                }
            }
            finally
            {
                this.UnlockControlPaint();
            }
        }

        /// <summary>
        /// 查询订单的扫码支付结果，支付成功时保存订单，否则还原订单
        /// </summary>
        private static void CheckOrderCodePay(WELVOLIN_Order order)
        {
            // Polls at most 10 times and sleeps 1 s after each pending answer, so a payment still
            // in progress is abandoned after about 10 s.
            bool paid = false;
            for (int wait = 0; wait < 10; wait++)
            {
                // The pay id comes from the first payment entry matching jg.
                API_PayEntity payResult = APIHelper.CheckPay(order.OrderID, order.LstPays.FirstOrDefault(jg).OrderPayId.ToString());
                // On SUCCESS, the order is finalized in the same steps as the manual confirmation
                // path, using jh and ji.
                if (payResult.code == "SUCCESS")
                {
                    #region 更新订单支付为已收款，订单状态修改为支付成功
                    order.LastOptionDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    if (Math.Round(order.OrderMoney, 2) <= order.ActualMoney - order.GiveChange)
                    {
                        order.IsFinish = 1;
                    }
                    WELVOLIN_Order_PayList pay = order.LstPays.FirstOrDefault(jh);
                    pay.Identify = DBOperationType.Update;
                    pay.PayDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    pay.IsVer = 1;
                    order.LstDetails.ForEach(ji);
                    order.Identify = DBOperationType.Update;
                    new OrderBll().SaveOrder(order);
                    WELVOLIN.POS.Helpers.Common.ClearCacheOrder(order.OrderID);
                    #endregion

                    paid = true;
                    break;
                }

                //用户支付中时等待1s后继续查询
                if (payResult.code != "USERPAYING" && payResult.code != "WAITING")
                {
                    break;
                }
                System.Threading.Thread.Sleep(1000);
            }

            // When the payment did not succeed, the cached copy of the order is resaved if one
            // exists, and the cache entry is cleared in every case.
            if (!paid)
            {
                #region 支付未成功时还原订单
                WELVOLIN_Order cacheOrder = WELVOLIN.POS.Helpers.Common.GetCacheOrder(order.OrderID);
                if (cacheOrder != null)
                {
                    new OrderBll().ResaveOrder(cacheOrder);
                }
                WELVOLIN.POS.Helpers.Common.ClearCacheOrder(order.OrderID);
                #endregion
            }
        }
        #endregion
    }
}
