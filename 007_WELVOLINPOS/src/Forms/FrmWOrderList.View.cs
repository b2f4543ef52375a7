/*
 * Builds the online-order screen in code: a 160-wide status tree, a 360-wide column of order
 * cards, and a detail area. In the detail area, labels and hidden panels stack from the top and
 * four hidden action panels dock at the bottom. LoadWOrderPage reads the current status from
 * LinkPage's text and fetches one page of ten orders. It maps each order into a WOrderEntity and
 * hands the list to the cards on the UI thread. Small static helpers turn order fields into
 * display text.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WELVOLIN.Common.Loger;
using WELVOLIN.Controls;
using WELVOLIN.Controls.Controls;
using WELVOLIN.Controls.Forms;
using WELVOLIN.POS.Helpers;
using WELVOLIN.Utils;

namespace WELVOLIN.POS.Forms
{
    /// <summary>
    /// The online-order screen's view (FrmWOrderList has no InitializeComponent): the status tree
    /// (FrmWOrderList.cs's Menu1..Menu5 nodes, Page1..Page5 links), the order cards
    /// (pageOrderType), the chosen order's detail (the labels and panels FrmWOrderList.OrderActions fills) and
    /// the action buttons of each status; plus the members FrmWOrderList.OrderActions calls and the page
    /// loading that UCWOrderList.GetOrderByType asks for (cloud API stallOrder/list).
    /// </summary>
    public partial class FrmWOrderList
    {
        private Panel pnList;
        private Panel pnGoods;
        private Label lblOrderName;
        private Label lblTag;
        private Label lblOrderStatus;
        private Label lblOrderNumb;
        private Panel pnSendTime;
        private Label lblTotalMoney;
        private Label lblFinalMoney;
        private Label lblDiffMoney;
        private Panel pnRefund;
        private Panel pnRefundInfo;
        private Label lblRefundMoney;
        private Label lblRefundPath;
        private Label lblRefundReason;
        private Panel pnStatusWaitPay;
        private Panel pnPayType;
        private Panel pnTransaction;
        private Panel pnDiffPayType;
        private Panel pnWaitMoney;
        private Label lblWaitMoney;
        private Panel pnDiffMoney;
        private Label lblDiffMoneyValue;
        private UCBtnExt btnConfirmOrder;
        private UCBtnExt btnCancelOrder;
        /// <summary>
        /// Refers to the same container as components; nothing else is set on it here.
        /// </summary>
        private System.ComponentModel.IContainer OPLKKPFMELNKCNBBADBFFJIFNGFEGLFBEHFC;

        /// <summary>The statuses of the five pages, in the order of the tree's nodes.</summary>
        private static readonly APIWOrderStatusRequest[] s_pageStatus =
        {
            APIWOrderStatusRequest.confirm, APIWOrderStatusRequest.confirmed, APIWOrderStatusRequest.delivering,
            APIWOrderStatusRequest.done, APIWOrderStatusRequest.cancel
        };

        /// <summary>
        /// Docked controls added later claim their edge first. So panel1 sits at the far left, then
        /// the split line, then pnList, and panel2 fills the rest. In panel2, lblOrderName ends on
        /// top, followed by lblOrderStatus, lblTag, lblOrderNumb, pnRefund, pnRefundInfo,
        /// pnWaitMoney and pnDiffMoney, all over pnGoods. Before selection, a tree node without a
        /// Tag gets a TraceNodeLink whose Url is "Page" plus its one-based index; the third node
        /// gets "Page3". txtFocus sits off-screen at (-200, -200).
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.OPLKKPFMELNKCNBBADBFFJIFNGFEGLFBEHFC = this.components;
            this.timer1 = new Timer(this.components) { Interval = 500 };
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            this.txtFocus = new TextBox { Location = new Point(-200, -200), Size = new Size(10, 10) };
            this.LinkPage = new Label { Visible = false };

            // left: status tree
            this.lvTopMenu = new Panel { Dock = DockStyle.Top, Height = 6 };
            this.tvTypes = new TreeViewEx { Dock = DockStyle.Fill, Font = new Font("微软雅黑", 14F), ItemHeight = 50, HideSelection = false };
            this.tvTypes.BeforeSelect += (s, e) => { if (e.Node.Tag == null) e.Node.Tag = new TraceNodeLink { Url = "Page" + (e.Node.Index + 1) }; };
            this.tvTypes.AfterSelect += new TreeViewEventHandler(this.treeViewEx1_AfterSelect);
            this.panel1 = new Panel { Dock = DockStyle.Left, Width = 160 };
            this.panel1.Controls.Add(this.tvTypes);
            this.panel1.Controls.Add(this.lvTopMenu);
            this.ucSplitLine_V1 = new UCSplitLine_V { Dock = DockStyle.Left };

            // middle: order cards
            this.pageOrderType = new UCWOrderList { Dock = DockStyle.Fill };
            this.pageOrderType.ItemClick += new EventHandler(this.pageOrderType_ItemClick);
            this.pageOrderType.PageRequested += (s, page) => this.LoadWOrderPage(page);
            this.pnList = new Panel { Dock = DockStyle.Left, Width = 360 };
            this.pnList.Controls.Add(this.pageOrderType);

            // right: the chosen order
            this.panel2 = new Panel { Dock = DockStyle.Fill, Padding = new Padding(10) };
            this.lblOrderName = NewLabel(14F);
            this.lblOrderStatus = NewLabel(12F);
            this.lblTag = NewLabel(12F);
            this.lblOrderNumb = NewLabel(12F);
            this.pnSendTime = NewPanel();
            this.pnRefund = NewPanel();
            this.lblTotalMoney = NewLabel(11F, this.pnRefund);
            this.lblFinalMoney = NewLabel(11F, this.pnRefund);
            this.lblDiffMoney = NewLabel(11F, this.pnRefund);
            this.pnRefundInfo = NewPanel();
            this.lblRefundMoney = NewLabel(11F, this.pnRefundInfo);
            this.lblRefundPath = NewLabel(11F, this.pnRefundInfo);
            this.lblRefundReason = NewLabel(11F, this.pnRefundInfo);
            this.pnStatusWaitPay = NewPanel();
            this.pnPayType = NewPanel();
            this.pnTransaction = NewPanel();
            this.pnDiffPayType = NewPanel();
            this.pnWaitMoney = NewPanel();
            this.lblWaitMoney = NewLabel(11F, this.pnWaitMoney);
            this.pnDiffMoney = NewPanel();
            this.lblDiffMoneyValue = NewLabel(11F, this.pnDiffMoney);
            this.pnGoods = new Panel { Dock = DockStyle.Fill, AutoScroll = true };

            // the action buttons of each status page
            this.btnConfirmOrder = NewButton("确认接单", this.btnConfirmOrder_BtnClick);
            this.btnCancelOrder = NewButton("取消订单", this.btnCancelOrder_BtnClick);
            this.ucBtnExt1 = this.btnConfirmOrder;
            this.ucBtnExt2 = this.btnCancelOrder;
            this.pnlAction1 = NewActionPanel(this.ucBtnExt1, this.ucBtnExt2);
            this.ucBtnExt4 = NewButton("备货出库", this.btnStockUp_BtnClick);
            this.ucBtnExt5 = NewButton("打印取货单", this.btnPrintOrder_BtnClick);
            this.ucBtnExt6 = NewButton("服务完成", this.btnServiceGoods_BtnClick);
            this.pnlAction2 = NewActionPanel(this.ucBtnExt4, this.ucBtnExt5, this.ucBtnExt6);
            this.ucBtnExt3 = NewButton("已取货", this.btnPickUpGoods_BtnClick);
            this.pnlAction3 = NewActionPanel(this.ucBtnExt3);
            this.ucBtnExt10 = NewButton("打印取货单", this.btnPrintOrder_BtnClick);
            this.pnlAction4 = NewActionPanel(this.ucBtnExt10);

            this.panel2.Controls.Add(this.pnGoods);
            foreach (Control c in new Control[] { pnDiffMoney, pnWaitMoney, pnRefundInfo, pnRefund, lblOrderNumb, lblTag, lblOrderStatus, lblOrderName })
            {
                this.panel2.Controls.Add(c);
            }
            foreach (Control c in new Control[] { pnlAction1, pnlAction2, pnlAction3, pnlAction4 })
            {
                this.panel2.Controls.Add(c);
            }

            this.Controls.Add(this.panel2);
            this.Controls.Add(this.pnList);
            this.Controls.Add(this.ucSplitLine_V1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txtFocus);
            this.Controls.Add(this.LinkPage);
            this.ClientSize = new Size(1100, 620);
            this.FrmTitle = "外卖单";
            this.Load += new EventHandler(this.FrmWOrderList_Load);
            this.VisibleChanged += new EventHandler(this.FrmWOrderList_VisibleChanged);
            this.FormClosed += new FormClosedEventHandler(this.FrmWOrderList_FormClosed);
        }

        private Label NewLabel(float size, Panel parent = null)
        {
            // Height is 2.6 times the font size, truncated: 14F gives 36, 12F gives 31 and 11F
            // gives 28.
            Label lbl = new Label { Dock = DockStyle.Top, Height = (int)(size * 2.6), Font = new Font("微软雅黑", size), TextAlign = ContentAlignment.MiddleLeft };
            // BringToFront puts each new label at the front, so a parent's labels stack top-down
            // in creation order. The parent, which NewPanel starts at zero height, grows by each
            // label; three 11F labels make it 84 high.
            if (parent != null)
            {
                parent.Controls.Add(lbl);
                lbl.BringToFront();
                parent.Height += lbl.Height;
            }
            return lbl;
        }

        private static Panel NewPanel()
        {
            // Starts hidden and zero high; only NewLabel's growth gives it height here.
            return new Panel { Dock = DockStyle.Top, Height = 0, Visible = false };
        }

        private static UCBtnExt NewButton(string text, EventHandler handler)
        {
            // Buttons dock right, so in an action panel the first one passed ends leftmost; 确认接单
            // sits left of 取消订单.
            UCBtnExt btn = new UCBtnExt { BtnText = text, Dock = DockStyle.Right, Width = 130 };
            btn.BtnClick += handler;
            return btn;
        }

        private static Panel NewActionPanel(params UCBtnExt[] buttons)
        {
            // A hidden bar 56 high with 4 pixels of padding, docked at the bottom; each status's
            // buttons go into one of four such panels.
            Panel p = new Panel { Dock = DockStyle.Bottom, Height = 56, Padding = new Padding(4), Visible = false };
            foreach (UCBtnExt b in buttons)
            {
                p.Controls.Add(b);
            }
            return p;
        }

        /// <summary>Loads one page of the current status from the cloud API into the cards.</summary>
        private void LoadWOrderPage(int page)
        {
            // The status comes from LinkPage's text: "Page3" gives 3, index 2 and the delivering
            // status. The index is clamped to 0..4, so "Page9" still uses the cancel status.
            int index = Math.Max(0, Math.Min(s_pageStatus.Length - 1, Ext.ToInt(this.LinkPage.Text.Replace("Page", "")) - 1));
            // Ten orders are requested per page; a null reply or null order list gives an empty
            // page.
            API_WOrder data = APIHelper.GetWOrder(s_pageStatus[index], page, 10);
            List<WOrderEntity> list = new List<WOrderEntity>();
            if (data != null && data.orders != null)
            {
                foreach (API_WOrderData item in data.orders)
                {
                    // The order number fills both id and OrderNO, and source 0 marks a pickup
                    // order (IsZiTi). Missing diffMoney and diffStatus become 0. Missing goods
                    // become an empty array with a Count of 0; otherwise Count sums goodsNum, so 2
                    // + 3 gives 5.
                    list.Add(new WOrderEntity
                    {
                        id = item.orderNo,
                        OrderNO = item.orderNo,
                        Name = item.name,
                        Phone = item.phone,
                        Address = item.detail,
                        OrderTime = item.createTime,
                        Money = item.orderMoney,
                        Freight = item.runMoney,
                        IsZiTi = item.source == 0,
                        pickupNo = item.pickupNo,
                        pickupTime = Ext.ToDateOrNull(item.pickupTime),
                        payStatus = item.status,
                        totalMoney = item.orderMoney,
                        finalMoney = item.payMoney,
                        diffMoney = item.diffMoney ?? 0,
                        diffStatus = (byte)(item.diffStatus ?? 0),
                        refundStatus = item.refundStatus,
                        refundTotalMoney = item.refundTotalMoney,
                        refundReason = item.refundReason,
                        Goods = (item.goods ?? new List<API_WOrderGoods>()).Select(g => new WOrderGoodsEntity
                        {
                            ID = g.goodsGuid,
                            GoodsGuid = g.goodsGuid,
                            Name = g.goodsName,
                            GoodsBarcode = g.goodsBarcode,
                            GoodsCode = g.goodsCode,
                            Count = g.goodsNum,
                            Money = g.totalPrice
                        }).ToArray(),
                        Count = (item.goods ?? new List<API_WOrderGoods>()).Sum(g => g.goodsNum)
                    });
                }
            }
            // The fetch and mapping above run on the calling thread; only the control updates go
            // through ThreadInvokerControl.
            ControlHelper.ThreadInvokerControl(this, () =>
            {
                // SetSource selects the first card (ItemClick fills pnGoods), so clear before it.
                if (page == 1) for (int j = this.pnGoods.Controls.Count - 1; j >= 0; j--) this.pnGoods.Controls[j].Dispose();
                // Children are disposed from the last index down, so removing each one does not
                // shift those still to visit.
                if (page == 1) this.pnGoods.Controls.Clear();
                // The second argument is false on page 1 and true from page 2 on.
                this.pageOrderType.SetSource(list, page > 1);
                // An empty first page blanks the four header labels.
                if (page == 1 && list.Count == 0)
                {
                    this.lblOrderName.Text = this.lblOrderStatus.Text = this.lblTag.Text = this.lblOrderNumb.Text = "";
                }
            });
        }

        /// <summary>Reloads the current page after an action on an order.</summary>
        private void UpdateOrder()
        {
            // Reloads currentPage with GetOrderByType, through ThreadInvokerControl.
            ControlHelper.ThreadInvokerControl(this, () => this.GetOrderByType(this.currentPage));
        }

        private void ShowFail(string strMsg)
        {
            ControlHelper.ThreadInvokerControl(this, () => FrmTips.ShowTipsError(this, strMsg));
        }

        /// <summary>Shows the cloud's reply to a cancel it did not take (B_Order.CancelOrder's message).</summary>
        private bool ShowSuccess(string strMsg)
        {
            ControlHelper.ThreadInvokerControl(this, () => FrmTips.ShowTipsInfo(this, strMsg));
            // Always returns false, whatever the message.
            return false;
        }

        private static bool IsSelfService(string deliveryType)
        {
            // Only the exact text "0" counts as self-service; null or "1" do not.
            return deliveryType == "0";
        }

        private static bool InRange(int value, params int[] values)
        {
            // True when value is one of the listed values: InRange(3, 1, 3) is true, and
            // InRange(2) with no list is false.
            return values.Contains(value);
        }

        private static string GetTagStr(WOrderEntity source)
        {
            return source.IsZiTi ? "自提" : "配送";
        }

        private static string GetOrderStatusStr(WOrderEntity source)
        {
            // payStatus is cast to the response enum. Any value other than the five named ones,
            // undefined numbers included, reads as 已取消.
            switch ((APIWOrderStatusResponse)source.payStatus)
            {
                case APIWOrderStatusResponse.noConfirm: return "待确认";
                case APIWOrderStatusResponse.confirmed: return "已确认";
                case APIWOrderStatusResponse.deliverying: return "配送中";
                case APIWOrderStatusResponse.complete: return "已完成";
                case APIWOrderStatusResponse.noPay: return "未支付";
                default: return "已取消";
            }
        }

        private string GetOrderTypeStr(string deliveryType)
        {
            // Same test as IsSelfService: "0" gives 自提, anything else gives 配送.
            return IsSelfService(deliveryType) ? "自提" : "配送";
        }
    }
}
