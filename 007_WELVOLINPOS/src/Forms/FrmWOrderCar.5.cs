/*
 * Maps hotkey action names to operations on the shopping cart, its pager and the current order:
 * pay, page through the cart, move the selection, change the quantity, or delete the selected
 * line. Cart navigation and deletion set m_intPageDirection before changing pages. Two static
 * helpers build predicates that find the matching order detail or cart entity for a cart line by
 * comparing sort numbers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WELVOLIN.Bll;
using WELVOLIN.Bll.Brand;
using WELVOLIN.Bll.Buss;
using WELVOLIN.Bll.Sys;
using WELVOLIN.Common;
using WELVOLIN.Controls;
using WELVOLIN.Controls.Controls;
using WELVOLIN.Controls.Forms;
using WELVOLIN.Controls.UI;
using WELVOLIN.Models;
using WELVOLIN.Models.Enums;
using WELVOLIN.POS.Properties;
using WELVOLIN.Utils;

namespace WELVOLIN.POS.Forms
{
    public partial class FrmWOrderCar : FrmTemp1
    {
        private void ExecuteHotAction(string strHotAction)
        {
            // Any action name not listed here is ignored.
            switch (strHotAction)
            {
                case "HotAction0":
                    btnPay_BtnClick(null, null);
                    break;
                case "HotAction1":
                    ucPagerControl1.LastPage();
                    break;
                case "HotAction2":
                    ucPagerControl1.NextPage();
                    break;
                case "HotAction3":
                    // An empty or missing cart page leaves nothing to move through.
                    if (ucShoppingCart1.Source == null || ucShoppingCart1.Source.Count <= 0)
                        break;
                    // When the selection is on the page's first entity, moving up turns the page
                    // instead of moving within it.
                    if (ucShoppingCart1.SelectItem.DataSource == (object)ucShoppingCart1.Source[0])
                    {
                        m_intPageDirection = -1;
                        ucPagerControl1.LastPage();
                    }
                    else
                    {
                        ucShoppingCart1.Last();
                    }
                    break;
                case "HotAction4":
                    if (ucShoppingCart1.Source == null || ucShoppingCart1.Source.Count <= 0)
                        break;
                    // The downward move turns the page when the selection is the cart's first
                    // child control; otherwise it moves within the page.
                    if (ucShoppingCart1.SelectItem == ucShoppingCart1.Controls[0])
                    {
                        m_intPageDirection = 1;
                        ucPagerControl1.NextPage();
                    }
                    else
                    {
                        ucShoppingCart1.Next();
                    }
                    break;
                case "HotAction5":
                    if (ucShoppingCart1.SelectItem != null)
                        ucShoppingCart1.SelectItem.NumAddClick();
                    break;
                case "HotAction6":
                    if (ucShoppingCart1.SelectItem != null)
                        ucShoppingCart1.SelectItem.NumMinusClick();
                    break;
                case "HotAction7":
                    if (ucShoppingCart1.SelectItem != null)
                    {
                        ShopingCartItemEntity entity = (ShopingCartItemEntity)ucShoppingCart1.SelectItem.DataSource;
                        // The line is removed from both the order details and the paging source so
                        // the two lists stay in step.
                        m_currentOrder.LstDetails.Remove((WELVOLIN_Order_Detail)entity.DataSource);
                        m_lstSource.Remove(entity);
                        m_intPageDirection = 0;
                        ResetSort();
                        ucPagerControl1.Reload();
                        Calculation();
                        // If the deletion emptied the page, StartIndex is moved back by ShowCount
                        // from the end; with 12 entities left and ShowCount 5 it becomes 7.
                        if (ucShoppingCart1.Source.Count <= 0)
                        {
                            ucPagerControl1.StartIndex = m_lstSource.Count - ucShoppingCart1.ShowCount;
                            ucPagerControl1.Reload();
                        }
                        ucShoppingCart1.Next();
                    }
                    break;
            }
        }

        private static Func<WELVOLIN_Order_Detail, bool> GetDetailMatcher(UCShopingCartItemLine uc)
        {
            // The lambda reads uc.DataSource on each call and matches by ItemSort; it throws
            // InvalidCastException if the data source is not the expected entity or detail.
            return p => p.ItemSort == ((WELVOLIN_Order_Detail)((ShopingCartItemEntity)uc.DataSource).DataSource).ItemSort;
        }

        private static Func<object, bool> GetCartItemMatcher(UCShopingCartItemLine uc)
        {
            // Matching is by Sort value, not by reference, so any entity with an equal Sort counts
            // as a match.
            return p => ((ShopingCartItemEntity)p).Sort == ((ShopingCartItemEntity)uc.DataSource).Sort;
        }
    }
}
