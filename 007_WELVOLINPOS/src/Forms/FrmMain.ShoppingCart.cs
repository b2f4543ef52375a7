/*
 * Keeps the point-of-sale cart and the current order in step. AddGoods creates the order on the
 * first item, adds an order-detail row and a cart entity, scrolls the pager to the newest rows and
 * selects the last one. Calculation is the shared step after every change: it refreshes each cart
 * item, totals the order, writes the amount labels and raises the order-changed event. Clearing
 * the cart and finishing a payment both reset the cart list, m_currentOrder, the member, the pager
 * start and the item controls, then call Calculation with a null order.
 */
using WELVOLIN.POS.Helpers;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using WELVOLIN.Utils;
using WELVOLIN.Controls.Controls;
using WELVOLIN.Models;
using WELVOLIN.Controls.Forms;
using WELVOLIN.Bll;
using WELVOLIN.Common;
using WELVOLIN.Common.Loger;

namespace WELVOLIN.POS.Forms
{
    public partial class FrmMain : FrmBase
    {
        #region Methods
        /// <summary>
        /// 添加商品
        /// </summary>
        /// <param name="goods"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void AddGoods(ShopingCartItemEntity goods, WELVOLIN.Models.WELVOLIN_Order_Detail orderDetail = null)
        {
            // When orderDetail is supplied, that existing row is reused and only relinked to its
            // goods entity; otherwise a new row is built below.
            WELVOLIN.Models.WELVOLIN_Order_Detail od = null;
            // The tap path keeps the goods code as BarCode; the cart rows read GoodsCode.
            if (goods.GoodsCode == null) goods.GoodsCode = goods.BarCode;
            this.NKMAHEMHICHJLEKCIBOLLFGABIKFCHBEOAOM = 1;
            if (this.NHHCJOENPJICNNJGNKJAGMBNNLIKDCPGMINK == null)
            {
                this.NHHCJOENPJICNNJGNKJAGMBNNLIKDCPGMINK = new List<object>();
            }
            // The order is created lazily on the first added item, and a member already chosen at
            // that point is stamped on it as a VIP order.
            if (this.m_currentOrder == null)
            {
                m_currentOrder = new WELVOLIN.Models.WELVOLIN_Order();
                m_currentOrder.Identify = DBOperationType.Insert;
                // The order ID is the current tick count as text, and the detail ID below is a
                // separate tick read.
                m_currentOrder.OrderID = DateTime.Now.Ticks.ToString();
                if (GetCurrentMember() != null)
                {
                    m_currentOrder.IsVip = 1;
                    m_currentOrder.VipCard = GetCurrentMember().card;
                    m_currentOrder.VipPhone = GetCurrentMember().phone;
                }
            }
            bool isNew = orderDetail == null;
            if (isNew)
            {
                od = new WELVOLIN.Models.WELVOLIN_Order_Detail();//订单详细 
                od.DetailID = DateTime.Now.Ticks.ToString();
                od.OrderID = m_currentOrder.OrderID;
                // ItemSort is one-based: with three rows already in LstDetails the new row gets 4.
                od.ItemSort = this.m_currentOrder.LstDetails.Count + 1;
                od.GoodsName = goods.GoodsName;
                od.GoodsId = goods.ID;
                od.GoodsCode = goods.BarCode;
                od.GoodsUnit = goods.Unit;
                od.SaleNum = goods.CurrentQuantity.ToDecimal();
                od.GoodsPrice = goods.Price.ToDecimal();
                od.ActualPrice = goods.Price.ToDecimal();
                // The line amount is quantity times unit price, e.g. 2 × 3.50 = 7.00, while actual
                // and promotion prices start equal to the list price.
                od.GoodsMoney = goods.CurrentQuantity.ToDecimal() * goods.Price.ToDecimal();
                od.Discount = goods.Discount;
                od.PromotionPrice = goods.Price.ToDecimal();
                od.Identify = DBOperationType.Insert;
                orderDetail = od;
            }
            // A goods object already carried by the entity is used directly; otherwise it is
            // loaded by the entity's ID.
            if (goods.GoodsBase is WELVOLIN.Models.WELVOLIN_Goods)
                orderDetail.Goods = (WELVOLIN.Models.WELVOLIN_Goods)goods.GoodsBase;
            else
                orderDetail.Goods = FCLGKJDBFHAPHFPPLNKIHIGDENLAKLLNLACK.SelectEntity(goods.ID.ToString());
            // 客显
            WELVOLIN.POS.Helpers.Common.ShowCustomerDisplay(WELVOLIN.Common.CustomerDispiay.CustomerDispiayType.Price, goods.Price.ToDecimal(), false);
            // The entity keeps a reference to its detail row, so cart items and LstDetails point
            // at the same objects.
            goods.OrderDetail = orderDetail;
            // Only a newly built row is appended, so a reused row is not added to LstDetails a
            // second time.
            if (isNew)
            {
                this.m_currentOrder.LstDetails.Add(orderDetail);
            }
            NHHCJOENPJICNNJGNKJAGMBNNLIKDCPGMINK.Add(goods);
            // Once the list outgrows one page, the start index is moved so the newest rows show:
            // with 12 items and a page size of 10 the view starts at index 2.
            if (NHHCJOENPJICNNJGNKJAGMBNNLIKDCPGMINK.Count() > this.OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO.PageSize)
            {
                NEIJFCMKDNFOJJGOOCGDNHJGHJLMHFHOAGLC.StartIndex = NHHCJOENPJICNNJGNKJAGMBNNLIKDCPGMINK.Count() - this.OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO.PageSize;
            }
            ResetSort();
            NEIJFCMKDNFOJJGOOCGDNHJGHJLMHFHOAGLC.Reload();
            // 计算
            Calculation();
            // After reloading, the control bound to the last source item is selected, so the
            // newest row is highlighted.
            foreach (UCShopingCartItemBase item in this.OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO.Controls)
            {
                if (item.DataSource == this.OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO.Source[this.OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO.Source.Count - 1])
                {
                    this.OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO.SetSelectItem(item);
                    break;
                }
            }
        }


        /// <summary>
        /// 清空购物车
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void btnClearCar_BtnClick(object sender, EventArgs e)
        {
            // Clearing is refused once any payment is recorded on the order, so paid amounts
            // cannot be dropped with the cart.
            if (m_currentOrder != null && m_currentOrder.LstPays != null && m_currentOrder.LstPays.Count > 0)
            {
                FrmTips.ShowTipsError(this, "请忽现金操作，清空购物车！");
                return;
            }
            NHHCJOENPJICNNJGNKJAGMBNNLIKDCPGMINK.Clear();
            this.m_currentOrder = null;
            SetCurrentMember(null);
            this.NEIJFCMKDNFOJJGOOCGDNHJGHJLMHFHOAGLC.StartIndex = 0;
            this.OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO.ClearItems();
            this.NEIJFCMKDNFOJJGOOCGDNHJGHJLMHFHOAGLC.Reload();
            // With m_currentOrder now null, Calculation blanks the amount labels and passes null
            // to the order-changed event.
            Calculation();
            // A failure while writing the log is swallowed, so the cart is already cleared whether
            // or not logging succeeds.
            try
            {
                LogFactory.DBLoger.Write(WELVOLIN.POS.Properties.Language.Strings.CleanUpInformation, "[" + WELVOLIN.POS.Properties.Language.Strings.CleanUpInformation + "]", WELVOLIN.POS.Helpers.Common.LoginUser.UseName, null);
            }
            catch { }
        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        void panMore_MouseDown(object sender, MouseEventArgs e)
        {
            //更多菜单工具栏
            UCMore ucMore = new UCMore();
            // The anchor form is built only on the first click and reused later, so the UCMore
            // created on later clicks is not shown.
            if (BOGFLILHEDMGOGJHBENDOMCFAPNANDJLAEOI == null)
            {
                BOGFLILHEDMGOGJHBENDOMCFAPNANDJLAEOI = new FrmAnchor(IIBBPJIHMKEGNFBDEHJMBBDDPMMJHJKPPGHK, ucMore, new Point(0, 5));
            }
            // Shown only while hidden and not disposed, so repeated clicks do not open it twice.
            if (BOGFLILHEDMGOGJHBENDOMCFAPNANDJLAEOI != null && !BOGFLILHEDMGOGJHBENDOMCFAPNANDJLAEOI.Visible && !BOGFLILHEDMGOGJHBENDOMCFAPNANDJLAEOI.IsDisposed)
            {
                BOGFLILHEDMGOGJHBENDOMCFAPNANDJLAEOI.Show(this.FindForm());
            }
        }

        /// <summary>
        /// 计算订单数据
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void Calculation()
        {
            var goods = NHHCJOENPJICNNJGNKJAGMBNNLIKDCPGMINK.Cast<WELVOLIN.Controls.Controls.ShopingCartItemEntity>();

            // Each cart entity is refreshed from a copied list before the order is totalled.
            var goodsList = goods.ToList();
            goodsList.ForEach(UpdateGoodsItem);

            // This runs even when m_currentOrder is null, before the null check below.
            WELVOLIN.Common.Business.Bill.OrderCalculation(m_currentOrder);

            if (this.m_currentOrder != null)
            {
                // Money labels use two decimals, e.g. 12.5 shows as 12.50.
                AMIOFFIIHGMMHPEHKFMGOEFGIHMNJJJIDBDN.Text = m_currentOrder.OrderMoney.ToString("F2");
                ABNFPAACMMDHIJPCKHDDJAAFBBNGNOFKBPHF.Text = m_currentOrder.OrderMoneyDpay.ToString("F2");
                // Change uses an empty format string, the default formatting, not the fixed two
                // decimals of the other labels.
                this.LEBOBOPFMGGBFFNFMNFBFCMDFBCENAKJOELA.Text = m_currentOrder.GiveChange.ToString(string.Empty);
                this.OMPOFBPJKMCMAGLGLPIABEGAAIJLBINJGCGI.Text = m_currentOrder.ReceivableMoney.ToString("F2");
            }
            else
            {
                LEBOBOPFMGGBFFNFMNFBFCMDFBCENAKJOELA.Text = string.Empty; //找零  
                this.ABNFPAACMMDHIJPCKHDDJAAFBBNGNOFKBPHF.Text = string.Empty; //优惠金额  
                this.OMPOFBPJKMCMAGLGLPIABEGAAIJLBINJGCGI.Text = string.Empty; //应付金额  
                this.AMIOFFIIHGMMHPEHKFMGOEFGIHMNJJJIDBDN.Text = string.Empty;  //合计金额   
            }
            // The customer screen mirrors the order through this event.
            WELVOLIN.POS.Helpers.Common.CallOrderChangedEvent(m_currentOrder);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        void btnPay_BtnClick(object sender, EventArgs e)
        {
            // Payment needs an order with at least one detail row; otherwise an error tip is shown
            // and nothing else happens.
            if (this.m_currentOrder == null || this.m_currentOrder.LstDetails.Count <= 0)
            {
                FrmTips.ShowTipsError(this, WELVOLIN.POS.Properties.Language.Strings.OrderListNotFound);

                return;
            }

            LogFactory.DBLoger.Write(WELVOLIN.POS.Properties.Language.Strings.PayMsg, WELVOLIN.POS.Properties.Language.Strings.PayMsg, WELVOLIN.POS.Helpers.Common.LoginUser.UseName, null);
            var test = this.NHHCJOENPJICNNJGNKJAGMBNNLIKDCPGMINK.Cast<WELVOLIN.Controls.Controls.ShopingCartItemEntity>();

            // Totals are recomputed and the cashier and creation time are stamped just before the
            // pay dialog receives the order.
            WELVOLIN.Common.Business.Bill.OrderCalculation(m_currentOrder);
            m_currentOrder.CreateUserID = WELVOLIN.POS.Helpers.Common.LoginUser.UserPhone;
            m_currentOrder.CreateUserName = WELVOLIN.POS.Helpers.Common.LoginUser.UseName;
            m_currentOrder.CreateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

            var dialog = new FrmPay(m_currentOrder);
            dialog.VIP = GetCurrentMember();

            // The dialog is modal, so the lines below run only after it closes.
            var dia = dialog.ShowDialog(this);

            // The order is re-read by ID after the dialog, with single quotes doubled so an ID
            // such as A'1 is matched as A''1 inside the filter.
            var orders = FBAFKBMFJCHMALOGHLBBOLEHOFPJIONBAMIN.SearchOrder("OrderID = '" + (m_currentOrder.OrderID ?? string.Empty).Replace("'", "''") + "'", null);

            if (orders.Code == Utils.ResultCode.Success)
            {
                if (orders.Result.Count > 0)
                {
                    // The stored copy replaces the in-memory order; if it is not finished, the
                    // cart stays as it was.
                    m_currentOrder = orders.Result[0];
                    // A finished order resets the cart and then loads the last order.
                    if (m_currentOrder.IsFinish == 1)
                    {
                        this.NHHCJOENPJICNNJGNKJAGMBNNLIKDCPGMINK.Clear();
                        this.m_currentOrder = null;
                        SetCurrentMember(null);
                        this.NEIJFCMKDNFOJJGOOCGDNHJGHJLMHFHOAGLC.StartIndex = 0;
                        this.OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO.ClearItems();
                        this.NEIJFCMKDNFOJJGOOCGDNHJGHJLMHFHOAGLC.Reload();
                        this.Calculation();
                        LoadLastOrder();
                    }
                }
                else if (dia == DialogResult.Ignore)
                {
                    this.NHHCJOENPJICNNJGNKJAGMBNNLIKDCPGMINK.Clear();
                    this.m_currentOrder = null;
                    SetCurrentMember(null);
                    this.NEIJFCMKDNFOJJGOOCGDNHJGHJLMHFHOAGLC.StartIndex = 0;
                    this.OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO.ClearItems();
                    this.NEIJFCMKDNFOJJGOOCGDNHJGHJLMHFHOAGLC.Reload();
                    Calculation();
                }
            }

            // Runs on every path past the first check, whether or not the cart was reset.
            RefreshPagedShoppingCartViewer();
        }
        #endregion Methods
    }
}
