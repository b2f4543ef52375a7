using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WELVOLIN.Controls.Controls;
using WELVOLIN.POS.Helpers;

namespace WELVOLIN.POS.Forms
{
    /// <summary>
    /// TRANSITIONAL. FrmMain.3–.7 are not yet built (issue 8: cart editing, code search, payment,
    /// hang-up, member and hot-key handling; their code reads order and goods fields that the
    /// models hold under other names). FrmMain.cs, FrmMain.2 and the designer wire members that
    /// stand in those parts; these keep the same signatures so the selling screen can open.
    /// Delete each one here when its part comes into the build.
    /// </summary>
    public partial class FrmMain
    {
        // FrmMain.3
        void Common_IMMessageEvent(object sender, EventArgs e) { }
        bool FrmMain_HotKeyDown(string strHotKey) { return false; }
        void txtInput_TextChanged(object sender, EventArgs e) { }
        private void txtInput_KeyDown(object sender, KeyEventArgs e) { }
        void ucPagerControl1_RightClick(List<object> currentSource) { ucPagerControl1.NextPage(); }
        void ucPagerControl1_LeftClick(List<object> currentSource) { ucPagerControl1.LastPage(); }

        // FrmMain.4
        private void txtSearch_SearchClick(object sender, EventArgs e) { }
        public void ResetCarType() { }
        private void LoadHangUPCount() { }

        // FrmMain.5
        private void LoadLastOrder() { }
        private void ucShopingCart1_SourceChanged(object sender, EventArgs e) { }
        private void ucPagerControl1_ShowChanged(List<object> currentSource) { }
        private void FrmMain_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
                LoadRootClass();
        }

        // FrmMain.6
        void AddGoods(ShopingCartItemEntity goods, WELVOLIN.Models.WELVOLIN_Order_Detail orderDetail = null)
        {
            listLeftSource.Add(goods);
            ucShopingCart1.Add(goods);
        }

        // FrmMain.7
        private void SetOrderVip(API_VIPUser vip) { VIPUser = vip; }
        private void ucShopingCart1_ShowKeyBorderEvent(object sender, EventArgs e) { }
        private void ucShopingCart1_HideKeyBorderEvent(object sender, EventArgs e) { }
    }
}
