using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WELVOLIN.Bll;
using WELVOLIN.Common.Sys;
using WELVOLIN.Controls;
using WELVOLIN.Controls.Controls;
using WELVOLIN.Controls.Forms;
using WELVOLIN.Models;
using WELVOLIN.POS.Helpers;
using WELVOLIN.Utils;

namespace WELVOLIN.POS.Forms
{
    /// <summary>
    /// More names FrmMain.GoodsPush/.BarcodeSearch/.OrderRecovery/.Toolbar/.OnlinePay/.HotActions use and no built part declares, joined to the members
    /// that stand under other names (the cart, its pager and lines, the code boxes, the business
    /// objects), and the action buttons and hang-up badge those parts wire, in their plainest form.
    /// </summary>
    public partial class FrmMain
    {
        // FrmMain.OrderRecovery: the six pay/detail predicates go by these names there; FrmMain.OnlinePay holds them.
        private static readonly Func<WELVOLIN_Order_PayList, bool> jd = IsCartPay;
        private static readonly Func<WELVOLIN_Order_PayList, bool> je = IsMacthSuccess;
        private static readonly Action<WELVOLIN_Order_Detail> jf = OrderDetailsChange;
        private static readonly Func<WELVOLIN_Order_PayList, bool> jg = IsCartPay2;
        private static readonly Func<WELVOLIN_Order_PayList, bool> jh = IsMacthSuccess2;
        private static readonly Action<WELVOLIN_Order_Detail> ji = OrderDetailsChange2;

        private void ADBBNLGLEADJEBIAKAICDOOHBGOHFJCANGJA(API_VIPUser vip) { SetOrderVip(vip); }

        // FrmMain.GoodsPush: hot keys act only while this screen has the keyboard.
        private bool lcFrom { get { return this.ContainsFocus; } }

        // FrmMain.BarcodeSearch / .Toolbar / .HotActions: the cart, its pager and lines, the boxes, the business objects.
        private GoodsBll goodsBll { get { return this.GoodsBll; } }
        private Order2Bll order2Bll { get { return this.OrderBll2; } }
        private UCShopingCart ucShopingCart { get { return this.uciShopingCart; } }
        private UCShopingCart dgvOrderForms { get { return this.uciShopingCart; } }
        private UCPagerControl ucPager { get { return this.ucPagerControl1; } }
        private List<object> shopingCartItemList { get { return this.listLeftSource; } }
        private List<object> m_lstGoods { get { return this.listLeftSource; } }
        private TextBox txtSearch { get { return this.tbCodeNo.txtInput; } }
        private TextBox txtSearch2 { get { return this.tbSearchText.txtInput; } }
        private TextBox txtBarCode { get { return this.tbCodeNo.txtInput; } }
        private UCTextBoxEx 查询字段 { get { return this.tbCodeNo; } }
        private Label LBLTitle { get { return this.lblTitle; } }
        private Control split1 { get { return this.tlpMainHelper; } }
        private bool m_IsAutoLock
        {
            get { return FBGEJKGJBOOFJBEHLBJOLMIICAGLMKJALEEM; }
            set { FBGEJKGJBOOFJBEHLBJOLMIICAGLMKJALEEM = value; }
        }
        private int m_pageIndex;
        private int m_intFocusMove;
        private int iCurrentMemberMark;

        /// <summary>The pause timer of the on-screen number keys (FrmMain.Toolbar).</summary>
        private readonly Timer m_keyBorderTimer = new Timer { Interval = 500 };

        /// <summary>The list of the lines past the cart's first page: this layout pages the cart instead, so it has no source.</summary>
        private readonly CartOverflowList shopingCartItemList2 = new CartOverflowList();

        // The other layout's pieces that ResetCarType shows or hides (not part of this view).
        private readonly Control pictureBox10 = new PictureBox();
        private readonly Control LBLCountWithPage = new Label();
        private readonly Control ULCountWithPage = new Label();
        private readonly Panel PnBase = new Panel();
        private readonly Control MenuRecord = new Panel();
        private readonly Control PnUpDown = new Panel();
        private readonly Control btnChoiceSupplier = new Panel();

        // The action buttons, the hang-up badge and the exit / lock / quick-menu areas.
        private UCBtnExt btnPay, btnFastPay, btnHangUpOrder, btnSelectVIP, btnDelete, btnClearCar, btnPrintLabel;
        private Panel pnlHangUpCount, panExit, panLock, panQuickMenu;
        private Label lblHangUpCount;
        private UCBtnExt btnHangUp { get { return this.btnHangUpOrder; } }

        private void InitializeActions()
        {
            this.panQuickMenu = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 104, WrapContents = true, BackColor = Color.White };
            this.btnHangUpOrder = Action("挂单", btnHangUpOrder_BtnClick);
            this.pnlHangUpCount = new Panel { Width = 30, Height = 44, Visible = false };
            this.lblHangUpCount = new Label { Dock = DockStyle.Fill, ForeColor = Color.White, BackColor = Color.FromArgb(255, 77, 59), TextAlign = ContentAlignment.MiddleCenter };
            this.pnlHangUpCount.Controls.Add(this.lblHangUpCount);
            this.panQuickMenu.Controls.Add(this.pnlHangUpCount);
            this.btnSelectVIP = Action("会员", btnSelectVIP_BtnClick);
            this.btnDelete = Action("删除", btnDelete_BtnClick);
            this.btnClearCar = Action("清空", btnClearCar_BtnClick);
            this.btnPrintLabel = Action("标签", btnPrintLabel_BtnClick);
            this.btnFastPay = Action("快速结算", btnFastPay_BtnClick);
            this.btnPay = Action("结算", btnPay_BtnClick);
            this.panel2.Controls.Add(this.panQuickMenu);

            this.panExit = new Panel { Dock = DockStyle.Right, Width = 70, Cursor = Cursors.Hand };
            this.panExit.Controls.Add(new Label { Text = "退出", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Enabled = false });
            this.panExit.MouseDown += new MouseEventHandler(this.panExit_MouseDown);
            this.panLock = new Panel { Dock = DockStyle.Right, Width = 70, Cursor = Cursors.Hand };
            this.panLock.Controls.Add(new Label { Text = "锁定", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Enabled = false });
            this.panLock.MouseDown += new MouseEventHandler(this.panLock_MouseDown);
            this.panel1.Controls.Add(this.panLock);
            this.panel1.Controls.Add(this.panExit);
            this.uciShopingCart.IsCanModefyNum = true;
        }

        private UCBtnExt Action(string text, EventHandler click)
        {
            UCBtnExt btn = new UCBtnExt { BtnText = text, Width = text.Length > 2 ? 110 : 80, Height = 44, Margin = new Padding(3, 4, 3, 4) };
            btn.BtnClick += click;
            this.panQuickMenu.Controls.Add(btn);
            return btn;
        }

        // FrmMain.BarcodeSearch
        private void Sl(Control c, bool blnFreeze) { ControlHelper.FreezeControl(c, blnFreeze); }
        private string GetFullTitle() { return "收银  " + (Helpers.Common.LoginUser == null ? "" : Helpers.Common.LoginUser.UseName); }
        private string GetSimpleTitle() { return "收银"; }

        // FrmMain.GoodsPush: the comma / "3550" inputs are handed on as typed (the body is not in the first commit).
        private void EmulateInput(TextBox txt) { }

        // FrmMain.Toolbar
        private void ShowMessage(string strMsg) { FrmTips.ShowTipsWarning(this, strMsg); }
        private void ShowVipInfo(API_VIPUser vip) { this.VIPUser = vip; }
        private void HideForm(Form frm) { frm.Hide(); }

        /// <summary>
        /// Parks the cart's order (WELVOLIN_Order2 + its lines) and empties the cart (runs off the UI thread).
        /// </summary>
        private void SaveHangUpOrder(WELVOLIN_Order2 order)
        {
            var result = this.OrderBll2.HangUpOrder(order);
            this.InvokeUI(() =>
            {
                if (result.Code != WELVOLIN.Utils.ResultCode.Success)
                {
                    ShowMessage("挂单失败：" + result.ErrorMsg);
                    return;
                }
                btnClearCar_BtnClick(null, null);
                LoadHangUPCount();
            });
        }

        // FrmMain.HotActions
        private void ShowMemberManage() { Helpers.Common.OpenForm(new FrmVIP(), this); }

        // FrmMain.OnlinePay
        private const string NoCodeGoodsCode = "";
        private const string GoodsPriceFormats = "0.00";
        private void ShowTips(string strMsg) { FrmTips.ShowTipsInfo(this, strMsg); }

        /// <summary>The login reply's success code: a hidden string (as FrmLogin.PasswordLogin's); not decoded, so no reply matches it.</summary>
        private static readonly string LoginSuccessCode = null;

        /// <summary>Online-pay listener (stand-in: a payment service, not rebuilt; nothing listens).</summary>
        private void RunOnlinePay(API_LoginEntity entity) { }

        private sealed class CartOverflowList
        {
            public int Offset { get; set; }
            public List<object> Source { get; set; }
            public void SetCount(int intCount) { }
            public void Reload() { }
        }
    }

    /// <summary>The cart's row moves and quantity steps as FrmMain.HotActions calls them.</summary>
    internal static class CartRowExt
    {
        public static void SelectPrevRow(this UCShopingCart cart) { cart.Last(); }
        public static void SelectNextRow(this UCShopingCart cart) { cart.Next(); }
        public static void IncreaseCount(this UCShopingCartItemBase row) { row.NumAddClick(); }
        public static void DecreaseCount(this UCShopingCartItemBase row) { row.NumMinusClick(); }
    }

    /// <summary>Settings the selling screen reads: the cart layout and the scale-barcode format.</summary>
    internal class AppConfig
    {
        public static readonly AppConfig Current = new AppConfig();
        /// <summary>"1" = the ordinary cart, otherwise the small one (setting Operation_CarType).</summary>
        public string DisplayMode { get { return SystemParas.Instance.Operation_CarType ?? ""; } }
        public string BarcodeFormat { get { return Helpers.Common.ScaleBarcodeFormat; } }
    }

    /// <summary>How the focus timer picks the input box; keyboard input is the default.</summary>
    internal class SystemConfig
    {
        public static readonly SystemConfig Instance = new SystemConfig();
        public string InputMode { get; set; } = "Keyboard";
    }

    /// <summary>Decimal places of the amounts shown on the selling screen.</summary>
    internal static class DecimalManager
    {
        public const int DecimalPlaces = 2;
    }
}

namespace WELVOLIN.POS.Helpers
{
    public partial class Common
    {
        /// <summary>Opens a form from the selling screen (FrmMain.HotActions's hot-key map), modal over its owner.</summary>
        public static void OpenForm(System.Windows.Forms.Form frm, System.Windows.Forms.Form owner)
        {
            frm.ShowDialog(owner);
        }

        /// <summary>Stops the online-pay listener (stand-in: none runs, see FrmMain.RunOnlinePay).</summary>
        public static void StopOnlinePay() { }

        /// <summary>A new goods id (FrmMain.GoodsPush's pushed goods).</summary>
        public static string GetGoodId()
        {
            return Guid.NewGuid().ToString("N");
        }
    }
}
