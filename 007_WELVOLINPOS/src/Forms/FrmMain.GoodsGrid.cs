/*
 * Handles the goods-grid side of the main POS cashier form. On load it wires two pagers, a left
 * one over the cart's row list and a right one over the goods grid, and restores the last order
 * and hang-up count. Clicking a category queries its goods, fills the right list and reloads the
 * right pager, which feeds each page to the goods grid. Clicking a goods tile builds a cart row,
 * weighing it first when needed, and passes it to AddGoods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WELVOLIN.Utils;
using System.Threading;
using WELVOLIN.Controls;
using WELVOLIN.Controls.Forms;
using WELVOLIN.Models;
using WELVOLIN.Common;
using WELVOLIN.POS.Properties;
using WELVOLIN.DBUpdater;
using WELVOLIN.Controls.Controls;
using WELVOLIN.Controls.Controls.Goods;
using SqlSugar;
using System.Data;
using WELVOLIN.Bll;
using System.Windows.Forms.DataVisualization.Charting;
using Gecko;
using System.Collections.Concurrent;

namespace WELVOLIN.POS.Forms
{
    /// <summary>
    /// 类名: FrmMain
    /// 功能： Pos收银主窗体
    /// </summary>
    public partial class FrmMain : FrmBase
    {
        /// <summary>
        /// Load事件
        /// </summary>
        private void FrmMain_Load(object sender, EventArgs e)
        {
            try
            {
                // Freezing suppresses redraws while the pagers and cart are wired; the finally
                // block unfreezes even if a step throws.
                ControlHelper.FreezeControl(this, true);
                ResetCarType();
                lblReceiptNo.Text = new Helpers.Common().stractualOrderId();
                ucShopingCart1.SourceChanged += ucShopingCart1_SourceChanged;
                ucShopingCart1.SetShopingCartFocus();
                ucPagerControl1.ShowChanged += ucPagerControl1_ShowChanged;
                // The left pager pages the same list the cart rows are added to, with the cart's
                // page size, so both show the same page.
                ucPagerControl1.Source = listLeftSource;
                ucPagerControl1.PageSize = ucShopingCart1.PageSize;
                // Each pager starts from its first row.
                ucPagerControl1.ShowRow = 0;
                ucPagerControl2.ShowChanged += ucPagerControl2_ShowChanged;
                ucPagerControl2.Source = listRightSource;
                ucPagerControl2.PageSize = ucGoods.PageSize;
                ucPagerControl2.ShowRow = 0;
                LoadLastOrder();
                LoadHangUPCount();
            }
            finally { ControlHelper.FreezeControl(this, false); }
        }

        /// <summary>
        /// 右侧商品分页
        /// </summary>
        private void ucPagerControl2_ShowChanged(List<object> currentSource)
        {
            // The right pager passes only the current page's slice; the cast throws if
            // listRightSource holds anything other than GoodsListItemEntity.
            List<GoodsListItemEntity> list = currentSource.Cast<GoodsListItemEntity>().ToList();
            ucGoods.DataSource = list;
        }

        /// <summary>
        /// 商品添加至购物车
        /// </summary>
        private void ucGoods_SelectedItemEvent(object sender, EventArgs e)
        {
            UCTouchGoodsItem selected = (UCTouchGoodsItem)sender;
            WELVOLIN_Goods goods = (WELVOLIN_Goods)((GoodsListItemEntity)selected.DataSource).CurGoods;
            #region 称重商品
            // Goods whose TypeOfUsing() returns 5 take the weighed path and never reach the plain
            // cart row below.
            if (goods.TypeOfUsing() == 5)
            {
                // Unless the scale type setting is "1", the weight is read on a background run
                // with a "please wait" message, and ReadWeighAndAddGoods adds the row itself.
                if (WELVOLIN.Common.Sys.SystemParas.Instance.WeightScale_Type != "1")
                {
                    ControlHelper.ThreadRunExt(this, () => { ReadWeighAndAddGoods(goods); }, null, this, true, "请稍候...", 200);
                    return;
                }
                FrmGoodsWeigh frm = new FrmGoodsWeigh(goods);
                // Cancelling the weigh dialog adds nothing.
                if (frm.ShowDialog(this) != DialogResult.OK) return;
                ShopingCartItemEntity itemWeigh0 = new ShopingCartItemEntity();
                itemWeigh0.GoodsId = goods.ID;
                itemWeigh0.GoodsName = goods.Name;
                itemWeigh0.BarCode = goods.Code;
                itemWeigh0.TypeOfUsing = goods.TypeOfUsing();
                itemWeigh0.Weight = frm.Weigh;
                itemWeigh0.CurUnitPrice = (goods.Price_unit.HasValue ? goods.Price_unit.Value : 0).ToString("f3");
                // The promotion price applies only when Is_promotion is 1 and the end time parses
                // to a moment after now; a missing price falls back to 0.
                itemWeigh0.UnitPrice = ((goods.Is_promotion == 1 && goods.Promotion_endtime.ToDateOrNull() > DateTime.Now) ? (goods.Promotion_price ?? 0) : (goods.Price_unit ?? 0)).ToString("f3");
                // For weighed goods, the total comes from the dialog's Money rather than from
                // weight times price.
                itemWeigh0.TotalPrice = frm.Money.ToString("f3");
                // The cart index is 1-based: the next row after three existing rows gets 4.
                itemWeigh0.Index = listLeftSource.Count + 1;
                itemWeigh0.Goods = goods;
                AddGoods(itemWeigh0, null);
                return;
            }
            #endregion
            ShopingCartItemEntity item = new ShopingCartItemEntity();
            item.GoodsId = goods.ID;
            item.GoodsName = goods.Name;
            item.BarCode = goods.Code;
            item.TypeOfUsing = goods.TypeOfUsing();
            // A plain goods row counts as one unit, so its total equals its unit price. For
            // example, Price_unit 12.5 with an active promotion at 9.9 gives CurUnitPrice
            // "12.500", UnitPrice "9.900" and TotalPrice "9.900".
            item.Weight = 1;
            item.CurUnitPrice = (goods.Price_unit.HasValue ? goods.Price_unit.Value : 0).ToString("f3");
            item.UnitPrice = ((goods.Is_promotion == 1 && goods.Promotion_endtime.ToDateOrNull() > DateTime.Now) ? (goods.Promotion_price ?? 0) : (goods.Price_unit ?? 0)).ToString("f3");
            item.TotalPrice = ((goods.Is_promotion == 1 && goods.Promotion_endtime.ToDateOrNull() > DateTime.Now) ? (goods.Promotion_price ?? 0) : (goods.Price_unit ?? 0)).ToString("f3");
            item.Index = listLeftSource.Count + 1;
            item.Goods = goods;
            AddGoods(item, null);
        }


        #region 品类与款项
        /// <summary>
        /// 品类点击事件
        /// </summary>
        private void ucCategory1_SelectedItemEvent(object sender, EventArgs e)
        {
            if (sender == null) return;
            UCHorizontalListItem selectButton = (UCHorizontalListItem)sender;
            KeyValuePair<string, string> param = selectButton.DataSource;
            string categoryId = param.Key;
            // Single quotes in the category code are doubled, so O'K becomes O''K inside the
            // quoted filter value.
            ExcuteResultMsg<List<WELVOLIN_Goods>> resultGoods = this.bllGoods.Search("categoryCode='" + (categoryId ?? string.Empty).Replace("'", "''") + "'", null, null);
            // On a failed search the grid keeps showing the previous category.
            if (resultGoods.Code != WELVOLIN.Utils.ResultCode.Successful) return;
            if (listRightSource == null) listRightSource = new List<object>();
            // The list is cleared in place rather than replaced, so it stays the instance handed
            // to the right pager in FrmMain_Load.
            listRightSource.Clear();
            ucPagerControl2.ShowRow = 0;
            foreach (var goods in resultGoods.Result)
            {
                GoodsListItemEntity glItem = new GoodsListItemEntity();
                glItem.GoodName = goods.Name;
                glItem.TypeOfUsing = goods.TypeOfUsing();
                glItem.UnitPrice = (goods.Price_unit ?? 0).ToString("C");
                glItem.CurGoods = goods;
                decimal curPrice = goods.Price_unit.HasValue ? goods.Price_unit.Value : 0;
                // The tile shows the promotion price only when it is above zero and the end time
                // parses to a moment after now; otherwise it shows Price_unit, or 0 when that is
                // empty.
                if (goods.Is_promotion == 1
                    && (goods.Promotion_endtime.ToDateOrNull().HasValue && goods.Promotion_endtime.ToDateOrNull().GetValueOrDefault() > DateTime.Now)
                    && goods.Promotion_price > 0)
                {
                    curPrice = goods.Promotion_price.Value;
                }
                // "C" formats the price as currency in the current culture.
                glItem.CurUnitPrice = curPrice.ToString("C");
                listRightSource.Add(glItem);
            }

            // Reload refreshes the pager after all tiles are added, so it pages the new category
            // from row 0.
            ucPagerControl2.Reload();
        }

        public void Common_IMInitEvent(object sender, EventArgs e)
        {
            Thread th = new Thread(UpMethod);
            // As a background thread, it does not keep the process alive after the form exits.
            th.IsBackground = true;
            th.Name = "IMInitThread";
            th.Start();
        }
        #endregion
    }
}
