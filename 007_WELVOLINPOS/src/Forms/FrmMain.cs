/*
 * Runs the main point-of-sale screen. The constructor builds the goods, order and category logic
 * objects, lays out the view, and then subscribes to several sources: key and text events from the
 * code and search boxes, the pager, IM messages, category and goods selection, and weight-scale
 * readings. The VIPUser property ties the selected member to a tip anchored above the
 * member-recharge button. Scale readings reach the weight labels through a handler that skips
 * repeated readings and moves onto the UI thread. When the goods grid changes its cell layout, the
 * goods pager's page size is reset and the current category is reloaded.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WELVOLIN.Utils;
using WELVOLIN.Bll;
using WELVOLIN.Common;
using WELVOLIN.Controls.Controls.Goods;
using WELVOLIN.Controls.Controls;
using WELVOLIN.Models;
using WELVOLIN.POS.Helpers;
using WELVOLIN.Common.WeightScale;
using ComWeightScale = WELVOLIN.Common.WeightScale.ComWeightScale;
using static WELVOLIN.POS.Helpers.Common;

namespace WELVOLIN.POS.Forms
{
    public partial class FrmMain : Controls.Forms.FrmBase
    {
        #region 变量

        /// <summary>
        /// A static hook that the constructor points at this instance's SetOrderVip. If several
        /// forms are built, the last one constructed receives the calls.
        /// </summary>
        public static Action<API_VIPUser> SetVip;
        private Controls.Forms.FrmAnchorTips FrmVipTip;

        private API_VIPUser _VIPUser;

        private bool _IsClean;
        /// <summary>
        /// The page index is 1-based, so the constructor starts it at 1.
        /// </summary>
        private int intCurrentPageIndex;
        private GoodsBll GoodsBll;
        private OrderBll OrderBll;
        private Order2Bll OrderBll2;
        private List<object> Categories;
        private List<object> Goodss;
        private Goods_CategoryBll BllCategory;
        /// <summary>
        /// Holds the last scale reading that was shown, so an equal reading arriving again is
        /// ignored.
        /// </summary>
        private ComWeightScale.WeightResult CurrentWightResult;
        private Controls.Forms.FrmAnchor frmAnchor;

        private Panel panel4;
        private Panel panel5;
        private UCSplitLine_H ucSplitLine_H1;
        private UCTextBoxEx tbCodeNo;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private UCSplitLine_H ucSplitLine_H2;
        private UCShopingCart shopingCart;
        private System.Windows.Forms.Timer timer1;
        private UCBtnExt ucBtnExt1;
        private UCControlBase ucControlBase1;
        private Panel panel6;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label label10;
        private Label label11;
        private Label label12;
        private Panel panel7;
        private UCPagerControl ucPagerControl1;
        private UCBtnExt ucBtnExt2;
        private Panel panel8;
        private Label label13;
        private Label label14;
        private Label label15;
        private Label label16;
        private Label label17;
        private Label label18;
        private Label label19;
        private Label label20;
        private Panel panel9;
        private Panel panel10;
        private Label label21;
        private Label label22;
        private Label label23;
        private ImageList imageList1;
        private Panel panel11;
        private ToolTip toolTip1;
        private UCBtnExt ucBtnExt3;
        private UCBtnExt ucBtnExt4;
        private UCBtnExt ucBtnExt5;
        private Label labTestState;
        private UCBtnExt BtnMemberRecharge;
        private UCBtnExt ucBtnExt6;
        private Panel panel12;
        private Panel panel13;
        private UCHorizontalList ucCategory1;
        private UCTouchGoodsList ucGoods;
        private Panel panel14;
        private UCPagerControl ucPagerControl2;
        private Panel panel15;
        private Panel panel16;
        private UCTextBoxEx tbSearchText;
        private UCSplitLine_H ucSplitLine_H3;
        private Panel panel17;
        private Label label24;
        private Label label25;
        private Label label26;
        private Label label27;
        private Label label28;
        private Label label29;
        private Panel panel18;
        private Panel panel19;
        private Label label30;
        private UCSplitLine_V ucSplitLine_V1;
        private UCSplitLine_V ucSplitLine_V2;
        private Panel panel20;
        private UCSplitLine_V ucSplitLine_V3;
        private Panel panel21;
        private UCSplitLine_H ucSplitLine_H4;
        private UCSplitLine_H ucSplitLine_H5;
        private UCSplitLine_H ucSplitLine_H6;
        private Label labScaleState;
        private Label labScaleWeigh;

        /// <summary>
        /// Setting null closes the member tip. A non-null value either opens a new tip above
        /// BtnMemberRecharge or rewrites the text of the open one.
        /// </summary>
        API_VIPUser VIPUser
        {
            get
            {
                return _VIPUser;
            }
            set
            {
                _VIPUser = value;
                if (_VIPUser == null)
                {
                    FrmVipTip?.Close();
                    return;
                }
                // A tip is built only when none exists or the old one was disposed (for example
                // after being closed). Otherwise the existing tip gets new text.
                if (FrmVipTip == null || FrmVipTip.IsDisposed)
                {
                    // The text is the name and balance, then the code on a second line. A balance
                    // string longer than 9 characters is cut to its first 8: "1234567.89" (10
                    // chars) shows as "1234567.". A 9-character string is kept whole.
                    FrmVipTip = WELVOLIN.Controls.Forms.FrmAnchorTips.ShowTips(BtnMemberRecharge, $"{_VIPUser.custName} {_VIPUser.balance.ToString().Substring(0, _VIPUser.balance.ToString().Length > 9 ? 8 : _VIPUser.balance.ToString().Length)}\n{_VIPUser.code}", WELVOLIN.Controls.Forms.AnchorTipsLocation.Top, null, null, null, 10, 0);
                    tip(FrmVipTip, false);
                }
                else tip(FrmVipTip, $"{_VIPUser.custName} {_VIPUser.balance.ToString().Substring(0, _VIPUser.balance.ToString().Length > 9 ? 8 : _VIPUser.balance.ToString().Length)}\n{_VIPUser.code}");
            }
        }

        /// <summary>
        /// 当前挂单
        /// </summary>
        public WELVOLIN_Order m_currentOrder { get; private set; }
        /// <summary>
        /// 初始化
        /// </summary>
        public FrmMain()
        {
            // The logic objects and lists are assigned before the Initialize calls below, so those
            // calls already find them non-null.
            intCurrentPageIndex = 1;
            GoodsBll = new Bll.GoodsBll();
            OrderBll = new Bll.OrderBll();
            OrderBll2 = new Bll.Order2Bll();
            Categories = new List<object>();
            Goodss = new List<object>();
            BllCategory = new Goods_CategoryBll();
            InitializeComponent();
            // The controls from InitializeComponent must exist before these view and action
            // set-ups run, and before any of the handlers below are attached.
            InitializeView(); InitializePos2View(); InitializeActions();
            this.tbCodeNo.txtInput.KeyDown += new KeyEventHandler(txtInput_KeyDown);
            this.tbCodeNo.txtInput.TextChanged += new EventHandler(txtInput_TextChanged);
            // Both text boxes share the same KeyDown and TextChanged handlers. The handlers tell
            // the boxes apart through the sender.
            this.tbSearchText.txtInput.KeyDown += new KeyEventHandler(txtInput_KeyDown);
            this.tbSearchText.txtInput.TextChanged += new EventHandler(txtInput_TextChanged);
            base.HotKeys = Helpers.Common.HotKeys;
            HotKeyDown += FrmMain_HotKeyDown;
            // The label shows the configured API address.
            labTestState.Text = WELVOLIN.Common.Sys.SystemParas.Instance.APIUrl;
            // A second KeyDown handler on each box. Handlers fire in the order they were added, so
            // this one runs after txtInput_KeyDown.
            tbCodeNo.txtInput.KeyDown += new KeyEventHandler(this.FrmBase_KeyDown);
            tbSearchText.txtInput.KeyDown += new KeyEventHandler(this.FrmBase_KeyDown);
            ucPagerControl1.LeftClick += new UCPagerControl.PageClickEvent(ucPagerControl1_LeftClick);
            ucPagerControl1.RightClick += new UCPagerControl.PageClickEvent(ucPagerControl1_RightClick);
            IMMessageEvent += new EventHandler(Common_IMMessageEvent);
            IMInitEvent += new EventHandler(Common_IMInitEvent);
            SetVip = SetOrderVip;
            this.ucCategory1.SelectedItemEvent += ucCategory1_SelectedItemEvent;
            this.ucGoods.SelectedItemEvent += new EventHandler(ucGoods_SelectedItemEvent);
            this.ucGoods.ReloadGridStyleEvent += new Controls.Controls.Goods.UCTouchGoodsList.ReloadGridStyleEventHandle(ucGoods_ReloadGridStyleEvent);
            WightResultEvent += new EventHandler(Common_WightResultEvent);
            // A closed main screen takes no more readings (Mono's exit stops the scale loop through its error path).
            FormClosed += (s, ev) => WightResultEvent -= Common_WightResultEvent;
        }

        private void Common_WightResultEvent(object sender, EventArgs e)
        {
            // Readings are dropped while GoodsData is empty, and the labels keep their last
            // values.
            if (GoodsData.Count == 0) return;
            var result = sender as ComWeightScale.WeightResult;
            // An equal reading is skipped, so a steady weight does not repaint the labels each
            // time it is reported.
            if (result.Equals(CurrentWightResult)) return;
            CurrentWightResult = result;
            Action action = () =>
            {
                // Green marks a stable reading and red an unstable one. The weight is shown with
                // two decimals, so 1.5 becomes "1.50".
                labScaleState.ForeColor = result.IsStable ? Color.Green : Color.Red;
                labScaleWeigh.Text = "重量：" + result.Weight.ToString("0.00");
            };
            // The reading can arrive on a thread other than the form's. InvokeRequired is then
            // true, and Invoke runs the label update on the UI thread and waits for it.
            if (this.InvokeRequired)
            {
                this.Invoke(action);
            }
            else
            {
                action();
            }
        }

        /// <summary>
        /// The cell count passed in is not used; the page size is read back from the grid instead.
        /// </summary>
        private void ucGoods_ReloadGridStyleEvent(int intCellCount)
        {
            ucPagerControl2.PageSize = ucGoods.GetCurrentCellCount();
            // Re-runs the category selection handler with the current category, as if it had just
            // been picked, so the goods list is queried again with the new page size.
            ucCategory1_SelectedItemEvent(ucCategory1.SelectedItem, null);
        }
        #endregion
    }
}
