/*
 * Handles the cashier toolbar of the main sales form: parking and recalling orders, printing
 * labels, paying, picking a member, deleting cart rows, switching the price display mode, locking,
 * and the Esc key. The handlers share m_currentOrder with its LstDetails, the m_lstGoods cart
 * list, and the ucShopingCart and ucPager controls. After a handler changes the cart, it reloads
 * the pager and calls Calculation so that the display and totals match the order. Dialogs are
 * opened modally on the UI thread. The only background work is the parked-order save.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WELVOLIN.Controls.Controls;
using WELVOLIN.Controls.Forms;
using WELVOLIN.Bll;
using WELVOLIN.Controls;
using WELVOLIN.Common.Loger;
using WELVOLIN.DBUpdater;
using WELVOLIN.Models;
using WELVOLIN.POS.Helpers;
using WELVOLIN.Utils;
using WELVOLIN.Common;

namespace WELVOLIN.POS.Forms
{
    public partial class FrmMain : FrmBase
    {
        /// <summary>
        /// 挂单或取单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnHangUpOrder_BtnClick(object sender, EventArgs e)
        {
            // Recorded payments block both parking and recalling, so a part-paid order is never
            // parked or replaced.
            if (m_currentOrder != null &&
                m_currentOrder.LstPays != null &&
                m_currentOrder.LstPays.Count > 0)
            {
                ShowMessage("操作失败！请处理好已付款情况。");
                return;
            }

            // The same button parks a non-empty cart, and recalls a parked order only when the
            // cart is empty.
            if (m_currentOrder != null &&
                m_currentOrder.LstDetails != null &&
                m_currentOrder.LstDetails.Count > 0)
            {
                // The JSON round trip gives a separate WELVOLIN_Order2 instance, so the background
                // save works on a copy rather than on the order this form keeps editing.
                WELVOLIN_Order2 hangUpOrder = Json.ToJsonObject<WELVOLIN_Order2>(Json.ToJson(m_currentOrder));
                // The return skips the LoadHangUPCount call at the end of this method.
                ControlHelper.ThreadRunExt(this, () => SaveHangUpOrder(hangUpOrder), null, this, true, null, 200);
                return;
            }

            FrmHangUp frm = new FrmHangUp();
            //单据表和明细表  复制出来的i1包含在内
            WELVOLIN_Order2 i1;
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                LogFactory.DBLoger.Write("点击挂单", "收银操作", Helpers.Common.LoginUser.UseName, null);

                i1 = frm.SelectSource;
                // The JSON round trip turns the parked WELVOLIN_Order2 into a WELVOLIN_Order by
                // matching property names. Clearing the details lets the loop below re-add each
                // line, with Number taken as LstDetails.Count + 1, which is 1 right after the
                // Clear.
                m_currentOrder = Json.ToJsonObject<WELVOLIN_Order>(Json.ToJson(i1));
                m_currentOrder.LstDetails.Clear();
                // The recalled order stands only in the parked-order table (WELVOLIN_Order2), not in
                // the order table, so paying it saves it as a new order.
                m_currentOrder.Identify = DBOperationType.Insert;

                // The member is restored only when the parked order holds a phone. ShowVipInfo
                // then receives an API_VIPUser filled with only the card and the phone.
                if (!string.IsNullOrEmpty(i1.VipPhone))
                {
                    API_VIPUser person = new API_VIPUser();
                    person.card = i1.VipCard;
                    person.phone = i1.VipPhone;
                    this.ShowVipInfo(person);
                }

                foreach (var item in i1.LstDetails)
                {
                    ShopingCartItemEntity itemEntity = new ShopingCartItemEntity(){

                        GoodsID = item.GoodsId,
                        GoodBarcode=item.GoodsCode,
                        Name =item.GoodsName,
                        Number =( m_currentOrder.LstDetails.Count+1),                        
                        Price = item.GoodsPrice.ToString("F" + DecimalManager.DecimalPlaces),
                        Qty = item.SaleNum.ToString("F" + DecimalManager.DecimalPlaces),
                        TotalPrice = (item.GoodsMoney ?? 0).ToString("F" + DecimalManager.DecimalPlaces),
                        Unit =item.GoodsUnit 
                    };
                    AddGoods(itemEntity);
                }
            }

            // Refreshes the parked-order count after a recall or a cancelled dialog.
            this.LoadHangUPCount();
        }

        private void panExit_MouseDown(object sender, MouseEventArgs e)
        {
            this.DoClose();
        }

        private void btnPrintLabel_BtnClick(object sender, EventArgs e)
        {
            // Labels are printed from the order's detail lines, so an empty or missing order stops
            // here.
            if (m_currentOrder == null || m_currentOrder.LstDetails.Count <= 0)
            {
                ShowMessage("购物车为空，请先选购商品！");
                return;
            }

            // On the UI thread: Mono gives a dialog shown from ThreadRunExt's worker no input.
            FrmPrintLabel form = new FrmPrintLabel(m_currentOrder.LstDetails);
            form.Owner = this;
            form.ShowDialog(this);
        }
        
        /// <summary>
        /// ESC处理
        /// </summary>
        protected override void DoEsc()
        {
            // Each Esc press hides at most one form: the first visible one in
            // Application.OpenForms order that is not a tip, anchor tip, display form or this
            // form. Esc reaches the shift dialog only when no such form is open.
            IEnumerator e = Application.OpenForms.GetEnumerator();
            while (e.MoveNext())
            {
                Form form = e.Current as Form;
                if (form is FrmAnchorTips) continue;

                if (form is FrmTips) continue;

                if (form is FrmDisplay) continue;

                if (!form.Visible) continue;

                if (form == this) continue;

                HideForm(form);
                return;
            }

            // With goods in the cart, Esc never leaves the cashier screen.
            if (this.m_currentOrder != null && this.m_currentOrder.LstDetails.Count > 0)
            {
                ShowMessage("只能使用退出按钮退出收银。");
                return;
            }

            // A shift dialog result of Ignore replaces the shared Helpers.Common.FrmMain with a
            // new instance sized to the primary screen's working area, so the next session starts
            // without this form's state.
            FrmShift frm = new FrmShift();
            if (frm.ShowDialog(this) == DialogResult.Ignore)
            {
                this.Hide();
                Helpers.Common.FrmLogin.Show();
                Helpers.Common.FrmMain = new FrmMain();
                Helpers.Common.FrmMain.Size = Screen.PrimaryScreen.WorkingArea.Size;
                HideForm(Helpers.Common.FrmLogin);
            }
        }

        private void panLock_MouseDown(object sender, MouseEventArgs e)
        {
            LogFactory.DBLoger.Write("锁定收银", "收银操作", Helpers.Common.LoginUser.UseName, null);

            // m_IsAutoLock stays true only while the modal FrmLock is open, because ShowDialog
            // blocks until it closes.
            this.m_IsAutoLock = true;

            FrmLock frmLock = new FrmLock();
            frmLock.ShowDialog(this);

            this.m_IsAutoLock = false;
        }

        private void btnFastPay_BtnClick(object sender, EventArgs e)
        {
            if (m_currentOrder == null || m_currentOrder.LstDetails.Count <= 0)
            {
                ShowMessage("唤醒结算界面失败，因为购物车中没有商品。");
                return;
            }

            LogFactory.DBLoger.Write("点击结算按钮", "唤醒结算界面", Helpers.Common.LoginUser.UseName, null);

            // Totals are recalculated before the operator and time are stamped, so FrmPay opens
            // with current amounts. LastOptionDate holds only the time of day, as HH:mm:ss.
            WELVOLIN.Common.Business.Bill.OrderCalculation(m_currentOrder);
            m_currentOrder.CreateUserID = Helpers.Common.LoginUser.UserPhone;
            m_currentOrder.CreateUserName = Helpers.Common.LoginUser.UseName;
            m_currentOrder.LastOptionDate = DateTime.Now.ToString("HH:mm:ss");

            FrmPay frm = new FrmPay(m_currentOrder);
            // On the UI thread, as btnPrintLabel's dialog.
            frm.ShowDialog(this);
            // FrmPay pays a copy of the order: once the saved one is finished the cart empties, as after 结算.
            WELVOLIN_Order saved = FBAFKBMFJCHMALOGHLBBOLEHOFPJIONBAMIN.SelectEntity(m_currentOrder.OrderID);
            // The saved order is looked up by OrderID. The cart is reset only when that lookup
            // finds the order with IsFinish equal to 1, so a payment that is closed or left
            // unfinished keeps the cart as it is.
            if (saved != null && saved.IsFinish == 1)
            {
                m_lstGoods.Clear();
                m_currentOrder = null;
                SetCurrentMember(null);
                ucPager.StartIndex = 0;
                ucShopingCart.ClearItems();
                ucPager.Reload();
                Calculation();
                LoadLastOrder();
            }
        }

        /// <summary>
        /// 选择会员
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSelectVIP_BtnClick(object sender, EventArgs e)
        {
            {
                // The text in the 查询字段 search field is passed as the initial query. When the field
                // or its text is null, an empty string is passed instead.
                FrmVIP frm = new FrmVIP( this.查询字段?.InputText??"");
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    SetOrderVip(frm.m_vip);
                }
            }
        }

        /// <summary>
        /// The member display is updated even when there is no order. The order's IsVip, VipPhone
        /// and VipCard change only when an order exists. A null vip clears them to 0 and empty
        /// strings.
        /// </summary>
        private void SetOrderVip(API_VIPUser vip)
        {
            if (vip == null)
            {
                //取消选择
                this.ShowVipInfo(null);
                if (m_currentOrder == null)
                {
                    return;
                }

                m_currentOrder.IsVip = 0;
                m_currentOrder.VipPhone = "";
                m_currentOrder.VipCard = "";
            }
            else
            {
                this.ShowVipInfo(vip);
                if (m_currentOrder == null)
                {
                    return;
                }

                m_currentOrder.IsVip = 1;
                m_currentOrder.VipPhone = vip.phone;
                m_currentOrder.VipCard = vip.card;
            }
        }

        private void btnDelete_BtnClick(object sender, EventArgs e)
        {
            // Does nothing when no row is selected or the selected row is hidden, for example a
            // blank row on a part-filled page.
            if (ucShopingCart.SelectRow == null || !ucShopingCart.SelectRow.Visible)
            {
                return;
            }

            ShopingCartItemEntity itemEntity = (ShopingCartItemEntity)ucShopingCart.SelectRow.DataSource;

            // The row's Tag holds its WELVOLIN_Order_Detail. The line is removed from both the
            // order and m_lstGoods, so the two lists keep the same items.
            m_currentOrder.LstDetails.Remove((WELVOLIN_Order_Detail)itemEntity.Tag);
            m_lstGoods.Remove(itemEntity);

            // Resets paging and sort order before the reload, so the list is shown again from its
            // first page.
            m_pageIndex = 0;
            ResetSort();

            ucPager.Reload();

            Calculation();

            // When the reloaded page shows nothing, StartIndex moves back by one page size from
            // the end. For example, 12 goods with PageSize 10 gives StartIndex 2, which shows the
            // last 10 goods.
            if (ucShopingCart.Source.Count() <= 0)
            {
                ucPager.StartIndex = m_lstGoods.Count - ucShopingCart.PageSize;
                ucPager.Reload();
            }

            ucShopingCart.ReloadSource();
        }


        /// <summary>
        /// 重置价格分类
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panCarType_MouseDown(object sender, MouseEventArgs e)
        {
            // Toggles the price display mode. A current mode of "1" writes "2", and any other
            // value writes "1".
            Dictionary<string, string> 参数值 = new Dictionary<string, string>();

            if (AppConfig.Current.DisplayMode == "1")
            {
                参数值.Add("Operation_CarType", "2");
            }
            else
            {
                参数值.Add("Operation_CarType", "1");
            }

            if (AppConfig.Current.DisplayMode != 参数值["Operation_CarType"])
            {
                WELVOLIN.POS.Helpers.Common.UpdateParameters(参数值);
            }

            LogFactory.DBLoger.Write("切换价格按钮状态：" + AppConfig.Current.DisplayMode, "收银操作", Helpers.Common.LoginUser.UseName, null);

            this.ResetCarType();
        }

            private void ucShopingCart1_ShowKeyBorderEvent(object sender, EventArgs e)
            {
                // The key-border timer is off while the cart shows its key border and runs again
                // once the border is hidden.
                this.m_keyBorderTimer.Enabled = false;
            }

            private void ucShopingCart1_HideKeyBorderEvent(object sender, EventArgs e)
            {
                this.m_keyBorderTimer.Enabled = true;
            }

    }
}
