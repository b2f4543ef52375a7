/*
 * Turns text typed or scanned into the search box into shopping-cart lines for the main sale form,
 * and also arranges the cart layout and the pending-order badge. The search handler treats a plain
 * number as a manually priced item and passes any other text to Search. Search first looks the
 * whole text up as a goods code; if that finds nothing, it parses the text as a scale barcode laid
 * out by the configured barcode format. Each path builds a cart entity with prices formatted to
 * two decimals and an index one past the current cart count, then hands it to AddGoods.
 * ResetCarType and the search handler both read the display-mode setting to decide which controls
 * to use.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using WELVOLIN.Utils;
using WELVOLIN.Common;
using WELVOLIN.Models;
using WELVOLIN.POS.Forms;
using WELVOLIN.Controls.Controls;
using WELVOLIN.Controls.Forms;
using WELVOLIN.Bll;
using WELVOLIN.Controls;

namespace WELVOLIN.POS.Forms
{
    public partial class FrmMain : FrmBase
    {
       
        /// <summary>
        /// 搜索
        /// </summary>
        /// <param name="strValue"></param>
        private void Search(string strValue)
        {
            // The whole input is tried first as a goods code. Only when this lookup returns no
            // goods does the scale-barcode parsing below run.
            ExcuteResultMsg<WELVOLIN_Goods> result = goodsBll.SearchGoods(strValue);
            if (result != null && result.Result != null)
            {
                var shopCartItem = new ShopingCartItemEntity();
                shopCartItem.SetGoodsCode(result.Result.Code);
                shopCartItem.SetGoodsName(result.Result.Name);
                shopCartItem.SetSpec(result.Result.Specs);
                shopCartItem.SetNum(1);

                shopCartItem.SetBarCode(result.Result.Code);

                // The old price always holds the ordinary unit price, so it can stand beside a
                // promotion price. A missing unit price becomes 0.00.
                shopCartItem.SetOldPrice((result.Result.Price_unit.HasValue ? result.Result.Price_unit.Value : decimal.Zero).ToString("0.00"));
                // Promotion price applies only when the item is on promotion and its promotion has
                // not ended; otherwise the ordinary unit price is used.
                if (result.Result.Is_promotion == 1 && result.Result.Promotion_endtime.ToDateOrNull() > DateTime.Now)
                {
                    shopCartItem.SetPrice((result.Result.Promotion_price.HasValue ? result.Result.Promotion_price.Value : decimal.Zero).ToString("0.00"));
                    shopCartItem.SetMoney((result.Result.Promotion_price.HasValue ? result.Result.Promotion_price.Value : decimal.Zero).ToString("0.00"));
                }
                else
                {
                    shopCartItem.SetPrice((result.Result.Price_unit.HasValue ? result.Result.Price_unit.Value : decimal.Zero).ToString("0.00"));
                    shopCartItem.SetMoney((result.Result.Price_unit.HasValue ? result.Result.Price_unit.Value : decimal.Zero).ToString("0.00"));
                }
                // Index is one-based and taken before AddGoods runs, so with three lines already
                // in the cart the new one gets 4.
                shopCartItem.Index = shopingCartItemList.Count + 1;
                shopCartItem.GoodsObj = result.Result;
                shopCartItem.GoodsID = result.Result.ID;
                AddGoods(shopCartItem);
                return;
            }

            //按电子秤条码格式解析
            string barcodeFormat = AppConfig.Current.BarcodeFormat;
            // A scale barcode must have exactly as many characters as the configured format
            // string; any other length is reported as an unknown code. Equal lengths are what the
            // fixed-position Substring calls below rely on.
            if (barcodeFormat.Length != strValue.Length)
            {
                FrmDialog.ShowDialog(this, "查无此码【" + strValue + "】,请确认!", "提示", false, true, false, false, null);
                return;
            }
            // Characters 2 to 6 hold the goods code to look up. For "2012345012503" this is
            // "12345".
            string strSerachCode = strValue.Substring(2, 5);
            var resultST = goodsBll.SearchGoods(strSerachCode);
            if (resultST.Code != ResultCode.Success || resultST.Result == null)
            {
                FrmDialog.ShowDialog(this, "查无此码【" + strValue + "】,请确认!", "提示", false, true, false, false, null);
                return;
            }

            // Unlike the first lookup, quantity and money are not set here; the format branches
            // below fill them from the barcode digits.
            var shopCartEn = new ShopingCartItemEntity();
            shopCartEn.SetGoodsCode(resultST.Result.Code);
            shopCartEn.SetGoodsName(resultST.Result.Name);
            shopCartEn.SetSpec(resultST.Result.Specs);
            shopCartEn.SetBarCode(resultST.Result.Code);
            shopCartEn.SetOldPrice((resultST.Result.Price_unit.HasValue ? resultST.Result.Price_unit.Value : decimal.Zero).ToString("0.00"));
            if (resultST.Result.Is_promotion == 1 && resultST.Result.Promotion_endtime.ToDateOrNull() > DateTime.Now)
            {
                shopCartEn.SetPrice((resultST.Result.Promotion_price.HasValue ? resultST.Result.Promotion_price.Value : decimal.Zero).ToString("0.00"));
            }
            else
            {
                shopCartEn.SetPrice((resultST.Result.Price_unit.HasValue ? resultST.Result.Price_unit.Value : decimal.Zero).ToString("0.00"));
            }
            shopCartEn.Index = shopingCartItemList.Count + 1;
            shopCartEn.GoodsObj = resultST.Result;
            shopCartEn.GoodsID = resultST.Result.ID;

            // In the money-code format, characters 7 to 11 are an amount with three integer
            // digits. "01250" becomes "012.50", which is 12.50, and quantity is that amount
            // divided by the unit price: at 5.00 a unit it is 2.5.
            if (string.Equals(barcodeFormat, "FFWWWWWEEEEEC") && strValue.Length == 13)
            {
                //金额码,按单价折算数量
                decimal money = Convert.ToDecimal(strValue.Substring(7, 5).Insert(3, "."));
                shopCartEn.SetMoney(money.ToString("0.00"));
                decimal unitPrice;
                // The promotion price applies only while the promotion runs, as for the price shown.
                if (resultST.Result.Is_promotion == 1 && resultST.Result.Promotion_endtime.ToDateOrNull() > DateTime.Now && resultST.Result.Promotion_price.HasValue)
                {
                    unitPrice = resultST.Result.Promotion_price.Value;
                }
                else
                {
                    unitPrice = resultST.Result.Price_unit.HasValue ? resultST.Result.Price_unit.Value : decimal.Zero;
                }
                // A zero unit price gives quantity 0 instead of dividing by zero.
                if (unitPrice != decimal.Zero)
                {
                    shopCartEn.SetNum(money / unitPrice);
                }
                else
                {
                    shopCartEn.SetNum(0);
                }
            }
            else if (string.Equals(barcodeFormat, "FFWWWWWNNNNNC") && strValue.Length == 13)
            {
                //重量码,按单价计算金额
                decimal weight = Convert.ToDecimal(strValue.Substring(7, 5).Insert(2, "."));
                // In the weight-code format, the same five characters carry two integer digits, so
                // "01250" reads as 1.250. Money is the weight times the current unit price: 1.25
                // at 8.00 gives 10.00.
                shopCartEn.SetNum(weight);
                decimal unitPrice;
                if (resultST.Result.Is_promotion == 1 && resultST.Result.Promotion_endtime.ToDateOrNull() > DateTime.Now)
                {
                    unitPrice = resultST.Result.Promotion_price.HasValue ? resultST.Result.Promotion_price.Value : decimal.Zero;
                }
                else
                {
                    unitPrice = resultST.Result.Price_unit.HasValue ? resultST.Result.Price_unit.Value : decimal.Zero;
                }
                shopCartEn.SetMoney((unitPrice * weight).ToString("0.00"));
            }
            else if (string.Equals(barcodeFormat, "FFWWWWWNNNNNEEEEEC") && strValue.Length == 18)
            {
                //重量+金额码
                decimal weight = Convert.ToDecimal(strValue.Substring(7, 5).Insert(2, "."));
                // In the combined format, weight comes from characters 7 to 11 with two integer
                // digits and money from characters 12 to 16 with three. Both values are taken
                // straight from the code, and no price arithmetic is done.
                decimal money = Convert.ToDecimal(strValue.Substring(12, 5).Insert(3, "."));
                shopCartEn.SetNum(weight);
                shopCartEn.SetMoney(money.ToString("0.00"));
            }
            // Num is cut to three decimals by formatting, so a money-code quantity such as 10.00 /
            // 3.00 = 3.333… is stored as 3.333. If the format matches none of the branches, Num
            // and money keep whatever the entity already held.
            shopCartEn.SetNum(Convert.ToDecimal(shopCartEn.Num.ToString("0.000")));
            this.AddGoods(shopCartEn);
        }

        /// <summary>
        /// 搜索按钮 事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtSearch_SearchClick(object sender, EventArgs e)
        {
            string strValue = string.Empty;
            // Display mode "1" reads txtSearch2 and every other mode reads txtSearch. The same
            // choice decides which box is cleared afterwards.
            if (string.Equals(AppConfig.Current.DisplayMode, "1"))
            {
                strValue = txtSearch2.Text.Trim();
            }
            else
            {
                strValue = txtSearch.Text.Trim();
            }

            if (!strValue.IsEmpty())
            {
                decimal inputPrice;
                // A number below 10000, or any number written with a decimal point, is taken as a
                // price entered by hand rather than a code. "12.5" adds a line priced 12.50, while
                // "123456" goes to Search, so codes that parse as numbers under 10000 are never
                // searched.
                if (decimal.TryParse(strValue, out inputPrice) && (inputPrice < 10000 || strValue.Contains(".")))
                {
                    #region 计重商品加载
                    ShopingCartItemEntity shopCartEn = new ShopingCartItemEntity();
                    shopCartEn.SetGoodsCode(string.Empty);
                    shopCartEn.SetGoodsName("计重单品");
                    shopCartEn.SetBarCode("");
                    shopCartEn.SetNum(1);
                    shopCartEn.SetSpec("");
                    shopCartEn.SetOldPrice(inputPrice.ToString("0.00"));
                    shopCartEn.SetPrice(inputPrice.ToString("0.00"));
                    shopCartEn.SetMoney(inputPrice.ToString("0.00"));
                    shopCartEn.Index= shopingCartItemList.Count + 1;
                    // The manual line has no goods object, with quantity 1, so its money equals
                    // the typed price.
                    shopCartEn.GoodsObj = null;
                    AddGoods(shopCartEn);
                    #endregion
                }
                else
                {
                    Search(strValue);
                }

                // The box is cleared after either path, whether or not Search found anything.
                if (string.Equals(AppConfig.Current.DisplayMode, "1"))
                {
                    txtSearch2.Text = "";
                }
                else
                {
                    txtSearch.Text = "";
                }
            }
        }

        /// <summary>
        /// 设置购物车类型
        /// </summary>
        public void ResetCarType()
        {
	        try
	        {
		        // Sl is called with true here and with false in the finally block, so the closing
		        // call happens even if a layout change throws. The changes sit between
		        // SuspendLayout and ResumeLayout(true), so split1 lays out once at the end.
		        Sl(this,true);
		        split1.SuspendLayout();
		        // Mode "1" fills the form with the ordinary cart and shows the paging controls.
		        // Any other value docks a 400-pixel small cart on the left and shows the record
		        // menu, up/down panel and supplier button.
		        if (string.Equals(AppConfig.Current.DisplayMode, "1"))
		        {
			        pictureBox10.Visible = false;
			        LBLCountWithPage.Visible = true;
			        ULCountWithPage.Visible = true;
			        panel3.Visible = true;
			        PnBase.Dock = DockStyle.Fill;
			        LBLTitle.Text = GetFullTitle();
			        MenuRecord.Visible = false;
			        PnUpDown.Visible = false;
			        btnChoiceSupplier.Visible = false;
			        ucShopingCart.CartType = ShopingCartType.OrdinaryCart;
		        }
		        else
		        {
			        panel3.Visible = false;
			        LBLCountWithPage.Visible = false;
			        ULCountWithPage.Visible = false;
			        PnBase.Dock = DockStyle.Left;
			        PnBase.Width = 400;
			        MenuRecord.Visible = true;
			        pictureBox10.Visible = true;
			        LBLTitle.Text = GetSimpleTitle();
			        PnUpDown.Visible = true;
			        btnChoiceSupplier.Visible = true;
			        ucShopingCart.CartType = ShopingCartType.SmallCart;
		        }
		        split1.ResumeLayout(true);
		        // The member mark and the cart control are reset after the cart type changes,
		        // before the overflow list is recomputed from the new MaxCount.
		        iCurrentMemberMark = 0;
		        ucShopingCart.Reset();

		        // The second list shows items beyond the first control's capacity: it starts at
		        // MaxCount and holds the rest. With 12 items and MaxCount 8 it gets 4; with 8 or
		        // fewer it is empty. This runs only when the list has a Source.
		        shopingCartItemList2.Offset = ucShopingCart.MaxCount;
		        if (shopingCartItemList2.Source != null)
		        {
			        if (shopingCartItemList.Count <= ucShopingCart.MaxCount)
			        {
				        shopingCartItemList2.SetCount(0);
			        }
			        else
			        {
				        shopingCartItemList2.SetCount(shopingCartItemList.Count - ucShopingCart.MaxCount);
			        }
			        shopingCartItemList2.Reload();
		        }
	        }
	        finally
	        {
		        Sl(this, false);
	        }
        }
        /// <summary>
        /// 加载未提交订单
        /// </summary>
        private void LoadHangUPCount()
        {
            ExcuteResultMsg<int> result = order2Bll.SelectCount("");
            // The badge appears only when the count call succeeds and returns more than zero.
            // Counts above 99 show as ">99"; for example, 150 displays that way.
            if (result.Code == ResultCode.Success && result.Result > 0)
            {
                pnlHangUpCount.Visible = true;
                if (result.Result > 99)
                {
                    lblHangUpCount.Text = ">99";
                }
                else
                {
                    lblHangUpCount.Text = result.Result.ToString();
                }

            }
            else
            {
                // On failure or zero, the badge is hidden and the button text is reset. Refresh
                // then repaints the button at once.
                pnlHangUpCount.Visible = false;
                btnHangUp.Text = "挂单";
            }
            btnHangUp.Refresh();
        }
    }
}
