/*
 * Shows the current order on a customer-facing display: cart lines in a paged list, order totals,
 * and payment figures. The private constructor subscribes to two static events on Helpers.Common.
 * On Load the pager is handed lstShopingcartItem as its Source. Each order change then refills
 * that same list in place, moves the pager so the newest lines show, reloads, refreshes the totals
 * and selects the last row. A payment change only rewrites three labels.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WELVOLIN.Controls.Forms;
using WELVOLIN.Controls.Controls;
using WELVOLIN.Models;

namespace WELVOLIN.POS.Forms {
    /// <summary>
    /// 会员客户显示
    /// </summary>
    public partial class FrmDisplay : FrmBase {
        /// <summary>
        /// 购物车列表
        /// </summary>
        private List<object> lstShopingcartItem = new List<object>();

        /// <summary>
        /// 广告图片列表
        /// </summary>
        private List<Bitmap> lstBitmaps = new List<Bitmap>();

        private int intAdvIndex;

        /// <summary>
        /// Set back to 1 each time a non-null order arrives.
        /// </summary>
        private int intPageIndex = 1;

        /// <summary>
        /// Designer container for components that are not controls.
        /// </summary>
        private IContainer components;

        private Panel panel1;
        private Panel panel2;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private UCShopingCart uc_order_goods;
        private UCSplitLine_H ucSplitLine_H1;
        private Panel panel3;
        private UCSplitLine_H ucSplitLine_H2;
        private UCPagerControl ucPagerControl1;
        private Panel panel4;
        private Label amount_hj_lbl;
        private Label amount_hj_value_lbl;
        private Label amount_num_lbl;
        private Label amount_num_value_lbl;
        private Label amount_zk_lbl;
        private Label amount_zk_value_lbl;
        private Panel panel5;
        private UCSplitLine_H ucSplitLine_H3;
        private Panel panel6;
        private UCSplitLine_V ucSplitLine_V1;
        private Label ltxt_decDaiShou;
        private Label label6;
        private Label ltxt_decPay;
        private Label label7;
        private Label ltxt_decZhaoLing;
        private Label label8;
        private Label lbl_discount;
        private Label label9;
        private Timer timer1;
        private UCSplitLine_H ucSplitLine_H4;
        private Timer timer2;
        private Label label10;
        private Label label11;

        /// <summary>
        /// 构造
        /// </summary>
        private FrmDisplay()
            : base() {
            InitializeComponent();

            // Both subscriptions are made before Load, so an event raised before the form is shown
            // still reaches these handlers.
            Helpers.Common.OrderChangedEvent += Common_OrderChangedEvent;

            Helpers.Common.OrderPayChangedEvent += Common_OrderPayChangedEvent;
        }

        /// <summary>
        /// 支付信息改变事件
        /// </summary>
        private void Common_OrderPayChangedEvent(decimal decDaiShou, decimal decPay, decimal decZhaoLing) {
            // The "N" format uses the current culture's group separator and default number of
            // decimal digits.
            this.ltxt_decDaiShou.Text = decDaiShou.ToString("N");
            this.ltxt_decPay.Text = decPay.ToString("N");
            this.ltxt_decZhaoLing.Text = decZhaoLing.ToString("N");
        }

        /// <summary>
        /// 会员客户显示窗体加载
        /// </summary>
        private void FrmDisplay_Load(object sender, EventArgs e) {
            this.uc_order_goods.InitItems();
            this.ucPagerControl1.ShowChanged += ucPagerControl1_ShowChanged;
            // The list is later cleared and refilled rather than replaced, so this reference stays
            // the one the order handler edits.
            this.ucPagerControl1.Source = this.lstShopingcartItem;
            this.ucPagerControl1.StartIndex = 0;
            RestartAdv();
        }

        /// <summary>
        /// 购物车信息改变事件
        /// </summary>
        private void Common_OrderChangedEvent(WELVOLIN_Order order) {
            // A null order leaves every row and total as it was.
            if (order == null) {
                return;
            }
            this.intPageIndex = 1;
            if (order.LstDetails.Count > 0) {
                if (this.lstShopingcartItem == null) {
                    this.lstShopingcartItem = new List<object>();
                }
                this.lstShopingcartItem.Clear();
                int i = 1;
                foreach (var item in order.LstDetails) {
                    var entity = new ShopingCartItemEntity();
                    entity.txtGoodsNo = item.GoodsCode;
                    entity.txtGoodsName = item.GoodsName;
                    entity.txtSpec = item.Goods?.Specs;
                    entity.txtUnit = item.GoodsUnit;
                    entity.decCount = item.SaleNum;
                    entity.txtPrice = item.GoodsPrice.ToString("N");
                    entity.txtVipPrice = item.VipPrice.ToString("N");
                    // A nonzero GoodsMoney is shown as is. Otherwise the line is priced at
                    // VipPrice when it is positive, else at GoodsPrice, times SaleNum. Example:
                    // GoodsMoney null, VipPrice 0, GoodsPrice 12.50 and SaleNum 2 give 25.00.
                    entity.txtTotalMoney = (item.GoodsMoney ?? 0) != 0 ? item.GoodsMoney.Value.ToString("N") : ((item.VipPrice > 0 ? item.VipPrice : item.GoodsPrice) * item.SaleNum).ToString("N");
                    entity.SortNo = i;
                    entity.Data = item;
                    i++;
                    this.lstShopingcartItem.Add(entity);
                }
                // One pager page holds exactly as many rows as the cart control can display (known
                // once the maximized form has laid it out, not yet at Load).
                this.ucPagerControl1.PageSize = this.uc_order_goods.ShowCount;
                if (this.lstShopingcartItem.Count > this.uc_order_goods.ShowCount) {
                    this.ucPagerControl1.StartIndex = this.lstShopingcartItem.Count - this.uc_order_goods.ShowCount;
                } else if (this.ucPagerControl1.StartIndex > 0) {
                    this.ucPagerControl1.StartIndex = 0;
                }
                ResetSort();
            } else {
                // An order with no details empties the list and rewinds the pager, then still
                // falls through to Reset, Reload and the zeroed totals.
                this.lstShopingcartItem.Clear();
                this.ucPagerControl1.StartIndex = 0;
            }
            // The cart control is cleared before the pager reloads, so it shows only the page for
            // the new start index.
            this.uc_order_goods.Reset();
            this.ucPagerControl1.Reload();
            this.Calculation(order);

            // Nothing is selected when the visible page is empty.
            if (this.uc_order_goods.Source == null || this.uc_order_goods.Source.Count <= 0) {
                return;
            }
            foreach (UCShopingCartItemBase itemControl in this.uc_order_goods.ItemControls) {
                // Matching is by reference against the last entry of the cart control's Source, so
                // the most recently added visible line is highlighted.
                if (itemControl.DataSource == this.uc_order_goods.Source[this.uc_order_goods.Source.Count - 1]) {
                    this.uc_order_goods.SetSelectItem(itemControl);
                    break;
                }
            }
        }

        /// <summary>
        /// 订单统计
        /// </summary>
        private void Calculation(WELVOLIN_Order order) {
            // Cast throws if the list holds anything other than ShopingCartItemEntity. Every entry
            // in the new list goes through FormatShopingCartItem.
            List<ShopingCartItemEntity> lstItems = this.lstShopingcartItem.Cast<ShopingCartItemEntity>().ToList();
            lstItems.ForEach(FormatShopingCartItem);
            if (null != order) {
                // Only the order total is fixed to two decimals. The count, discount and
                // OrderMoneyDpay use the culture default.
                this.amount_hj_value_lbl.Text = order.OrderMoney.ToString("N2");
                this.amount_num_value_lbl.Text = order.GoodCount.ToString("N");
                // A missing VipDiscount is shown as 0.
                this.amount_zk_value_lbl.Text = (order.VipDiscount ?? 0).ToString("N");
                this.lbl_discount.Text = order.OrderMoneyDpay.ToString("N");
            } else {
                this.amount_hj_value_lbl.Text = 0.ToString("N2");
                this.amount_num_value_lbl.Text = 0.ToString("N");
                this.amount_zk_value_lbl.Text = 0.ToString("N");
                this.lbl_discount.Text = 0.ToString("N");
            }
        }

        /// <summary>
        /// 重新排序
        /// </summary>
        private void ResetSort() {
            // Renumbers SortNo from 1 in list order, so row numbers stay consecutive whatever
            // order the entries were added in.
            for (int i = 0; i < this.lstShopingcartItem.Count; i++) {
                ((ShopingCartItemEntity)this.lstShopingcartItem[i]).SortNo = i + 1;
            }
        }
    }
}
