/*
 * Builds FrmMain's goods side in code and places it in pnlMain: the code and name search boxes,
 * the category bar, the touch goods grid and its pager, and a status bar with test, scale and
 * weight labels. It also turns the designer's cart table into a 480 px column docked right, with a
 * pager, the receipt number and a member button under the cart. Several properties only pass
 * through to fields declared in FrmMain's other parts, so both names refer to one object. The
 * static ClearOrder resets whichever main form Common.FrmMain holds. LoadRootClass fills the
 * category bar, and ReadWeighAndAddGoods polls the scale until it gets a weight to add. UpMethod
 * opens IM from the login reply. GoodsExt derives a good's use type from its old unit.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using WELVOLIN.Bll;
using WELVOLIN.Controls.Controls;
using WELVOLIN.Controls.Controls.Goods;
using WELVOLIN.Controls.Forms;
using WELVOLIN.Models;
using WELVOLIN.POS.Helpers;
using WELVOLIN.Utils;

namespace WELVOLIN.POS.Forms
{
    using Common = WELVOLIN.POS.Helpers.Common;

    /// <summary>
    /// FrmMain's view: FrmMain.Designer.cs builds another layout (side buttons, cart, input box);
    /// the controls that FrmMain.cs and FrmMain.GoodsGrid declare, wire and fill (category bar, goods
    /// grid, pagers, code and search boxes, status labels) are created here and placed on it.
    /// </summary>
    public partial class FrmMain
    {
        private Label lblReceiptNo;
        /// <summary>
        /// The cart lines; ReadWeighAndAddGoods numbers a new line as its count plus one, and
        /// ClearOrder empties it.
        /// </summary>
        private List<object> listLeftSource = new List<object>();

        /// <summary>The goods shown on the right (FrmMain.cs keeps them as Goodss).</summary>
        private List<object> listRightSource
        {
            // Reads and writes Goodss, so an assignment here replaces the list that GoodsData also
            // returns.
            get { return Goodss; }
            set { Goodss = value; }
        }

        /// <summary>The goods of the chosen category; empty means there is nothing to weigh.</summary>
        private List<object> GoodsData
        {
            get { return Goodss; }
        }

        private GoodsBll bllGoods
        {
            get { return GoodsBll; }
        }

        /// <summary>The cart: FrmMain.Designer creates it as uciShopingCart.</summary>
        private UCShopingCart ucShopingCart1
        {
            get { return uciShopingCart; }
        }

        private void InitializeView()
        {
            // shopingCart and uciShopingCart then point to the same control, so code using either
            // name changes one cart.
            this.shopingCart = this.uciShopingCart;
            Font font = new Font("Microsoft YaHei", 11F);

            this.tbCodeNo = new UCTextBoxEx { PromptText = "条码/编码", Font = font, Dock = DockStyle.Left, Width = 260 };
            this.tbSearchText = new UCTextBoxEx { PromptText = "商品名称", Font = font, Dock = DockStyle.Fill };
            this.panel4 = new Panel { Dock = DockStyle.Top, Height = 44, Padding = new Padding(6) };
            // tbCodeNo is added last, so it docks first and takes the left 260 px, and the name
            // box fills the rest of the row.
            this.panel4.Controls.Add(this.tbSearchText);
            this.panel4.Controls.Add(this.tbCodeNo);

            this.ucCategory1 = new UCHorizontalList { Dock = DockStyle.Top, Height = 44, ItemWdith = 110, IsAutoSelectFirst = true, BackColor = Color.White };
            this.ucGoods = new UCTouchGoodsList { Dock = DockStyle.Fill };
            this.ucPagerControl2 = new UCPagerControl { Dock = DockStyle.Bottom, Height = 44 };
            this.ucPagerControl1 = new UCPagerControl { Dock = DockStyle.Fill };

            this.labTestState = new Label { Dock = DockStyle.Left, AutoSize = true, TextAlign = ContentAlignment.MiddleLeft, ForeColor = Color.Gray };
            this.labScaleState = new Label { Dock = DockStyle.Right, AutoSize = true, Text = "●", TextAlign = ContentAlignment.MiddleRight };
            this.labScaleWeigh = new Label { Dock = DockStyle.Right, AutoSize = true, Text = "重量：0.00", TextAlign = ContentAlignment.MiddleRight };
            this.lblReceiptNo = new Label { Dock = DockStyle.Left, AutoSize = true, TextAlign = ContentAlignment.MiddleLeft };
            this.panel5 = new Panel { Dock = DockStyle.Bottom, Height = 30, Padding = new Padding(6, 0, 6, 0) };
            // labScaleState is added last, so it docks first at the far right, the weight sits to
            // its left, and the test state sits on the left.
            this.panel5.Controls.Add(this.labTestState);
            this.panel5.Controls.Add(this.labScaleWeigh);
            this.panel5.Controls.Add(this.labScaleState);

            this.BtnMemberRecharge = new UCBtnExt { BtnText = "会员", Dock = DockStyle.Right, Width = 100 };

            // Goods side: search boxes, categories, goods grid and its pager.
            this.pnlMain.Controls.Add(this.ucGoods);
            // Reverse add order docks panel5 at the bottom, then panel4 and the category bar at
            // the top. Next the goods pager goes above the status bar, and the goods grid fills
            // the middle.
            this.pnlMain.Controls.Add(this.ucPagerControl2);
            this.pnlMain.Controls.Add(this.ucCategory1);
            this.pnlMain.Controls.Add(this.panel4);
            this.pnlMain.Controls.Add(this.panel5);

            // Cart side: the designer's cart table docked right, with the receipt number and the
            // cart pager below the cart.
            this.tlpMainHelper.AutoSize = false;
            this.tlpMainHelper.Dock = DockStyle.Right;
            this.tlpMainHelper.Width = 480;
            this.tlpMainHelper.BackColor = Color.White;
            // The cart row takes whatever height the two fixed rows leave; e.g. a 700 px table
            // gives it 700 − 40 − 90 = 570 px.
            this.tlpMainHelper.RowStyles.Clear();
            this.tlpMainHelper.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpMainHelper.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tlpMainHelper.RowStyles.Add(new RowStyle(SizeType.Absolute, 90F));
            this.uciShopingCart.Dock = DockStyle.Fill;
            this.pnlKeyBoardHost.Dock = DockStyle.Fill;
            this.tbbInput.BackColor = Color.White;
            this.tbbInput.Dock = DockStyle.Fill;
            this.tbbInput.PromptText = "扫码或输入商品编码";
            this.panel3.Dock = DockStyle.Fill;
            // The member button is added last, so it docks first on the right at 100 px, the
            // receipt number docks left, and the pager fills between them.
            this.panel3.Controls.Add(this.ucPagerControl1);
            this.panel3.Controls.Add(this.lblReceiptNo);
            this.panel3.Controls.Add(this.BtnMemberRecharge);
            this.panel1.Controls.Add(this.lblTitle);
            this.lblTitle.Text = "收银";
            // Puts pnlMain first in z-order, so it is drawn above its siblings and docked after
            // them.
            this.pnlMain.BringToFront();
            this.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// 清空主界面当前订单（结账完成后由收款窗体调用）
        /// </summary>
        public static void ClearOrder()
        {
            // Does nothing when no main form is registered or it has been disposed. Otherwise it
            // clears the order, the line list and the cart control together, so line numbers
            // restart at 1.
            FrmMain main = Common.FrmMain;
            if (main == null || main.IsDisposed)
                return;
            main.m_currentOrder = null;
            main.listLeftSource.Clear();
            main.ucShopingCart1.ClearItems();
        }

        /// <summary>
        /// 加载一级分类到分类栏，并选中第一个（FrmMain.OrderRecovery 显示窗体时调用）
        /// </summary>
        public void LoadRootClass()
        {
            // Root categories are those whose parent ID is an empty string or null.
            var result = BllCategory.Search("CategoryPID='' OR CategoryPID IS NULL", null, null);
            // On failure, Categories and the bar keep what they had before.
            if (result.Code != ResultCode.Successful || result.Result == null)
                return;
            // Categories and the bar get the same non-deleted records in the same order, so bar
            // item i matches Categories[i].
            Categories = result.Result.Where(p => p.IsDelete == 0).Cast<object>().ToList();
            ucCategory1.SetList(result.Result.Where(p => p.IsDelete == 0)
                .Select(p => new KeyValuePair<string, string>(p.CategoryID, p.CategoryName)).ToList());
            // The goods grid lays out its cells only while the form is visible.
            ucGoods.ReloadGridStyle();
            // With no root categories, nothing is selected and the goods grid is not filled from a
            // category.
            if (ucCategory1.Items.Count > 0)
                ucCategory1.SelectedItem = (UCHorizontalListItem)ucCategory1.Items[0];
        }

        /// <summary>
        /// 读取电子秤的稳定重量（最多等 10 秒）后加入购物车
        /// </summary>
        private void ReadWeighAndAddGoods(WELVOLIN_Goods goods)
        {
            // Polls every 200 ms for up to 10 s, about 50 reads, and the first stable positive
            // weight wins; Thread.Sleep blocks the calling thread for that time.
            DateTime end = DateTime.Now.AddSeconds(10);
            while (DateTime.Now < end)
            {
                var result = Common.GetWightResult(false);
                if (result != null && result.IsStable && result.Weight > 0)
                {
                    // As the weigh dialog's path (FrmMain.GoodsGrid): the promotion price while it runs.
                    decimal price = (goods.Is_promotion == 1 && goods.Promotion_endtime.ToDateOrNull() > DateTime.Now) ? (goods.Promotion_price ?? 0) : (goods.Price_unit ?? 0);
                    ShopingCartItemEntity item = new ShopingCartItemEntity();
                    item.GoodsId = goods.ID;
                    item.GoodsName = goods.Name;
                    item.BarCode = goods.Code;
                    item.TypeOfUsing = goods.TypeOfUsing();
                    item.Weight = result.Weight;
                    // Prices and the total are stored as text with three decimals; e.g. unit price
                    // 12.5 and weight 0.456 give TotalPrice 5.7, written "5.700".
                    item.CurUnitPrice = (goods.Price_unit ?? 0).ToString("f3");
                    item.UnitPrice = price.ToString("f3");
                    item.TotalPrice = (price * result.Weight).ToString("f3");
                    // The index is taken from the line count before AddGoods runs, on the calling
                    // thread.
                    item.Index = listLeftSource.Count + 1;
                    item.Goods = goods;
                    // The add runs through InvokeUI, and the method returns at once, so one call
                    // adds at most one line.
                    this.InvokeUI(() => AddGoods(item, null));
                    return;
                }
                Thread.Sleep(200);
            }
            // After 10 s without a stable positive weight, a warning tip is shown over this form.
            this.InvokeUI(() => FrmTips.ShowTipsWarning(this, "没有读到稳定的重量"));
        }

        /// <summary>
        /// 登录后连接即时消息：用登录回复里的签名信息打开 IM 页面
        /// </summary>
        private void UpMethod()
        {
            API_LoginEntity entity = APIHelper.apiLoginEntity;
            // Nothing happens when there is no login reply or it carries no payload.
            if (entity == null || entity.payload == null)
                return;
            this.InvokeUI(() => Common.InitIM(entity.payload.appkey, entity.im_username, entity.im_password,
                entity.payload.signature, entity.payload.random_str, entity.payload.timestamp));
        }

        /// <summary>会员提示框：显示或更新文字</summary>
        private void tip(FrmAnchorTips frm, bool blnClose)
        {
            // Closes only when blnClose is true and a form is given; false does nothing.
            if (blnClose && frm != null)
                frm.Close();
        }

        private void tip(FrmAnchorTips frm, string strMsg)
        {
            // A null or disposed form is ignored. Every direct Label child gets the same text, and
            // labels inside nested containers are not reached.
            if (frm == null || frm.IsDisposed)
                return;
            foreach (Control c in frm.Controls)
            {
                if (c is Label)
                    c.Text = strMsg;
            }
        }
    }

    internal static class GoodsExt
    {
        /// <summary>
        /// 商品的使用类型：5 为称重商品（下载时按斤换算过价格的商品），其他为 0
        /// </summary>
        public static int TypeOfUsing(this WELVOLIN_Goods goods)
        {
            // Any non-empty Measurement_unit_Old gives 5, and a null or empty one gives 0.
            return string.IsNullOrEmpty(goods.Measurement_unit_Old) ? 0 : 5;
        }
    }
}
