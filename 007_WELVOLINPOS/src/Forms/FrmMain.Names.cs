using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WELVOLIN.Bll;
using WELVOLIN.Controls.Controls;
using WELVOLIN.Controls.Forms;
using WELVOLIN.Models;
using WELVOLIN.POS.Helpers;

namespace WELVOLIN.POS.Forms
{
    /// <summary>
    /// The names FrmMain.GoodsPush/.BarcodeSearch/.OrderRecovery/.ShoppingCart/.Toolbar/.OnlinePay/.HotActions (the cart, code search, payment, hang-up, member and hot-key
    /// parts) use and no built part declares: the obfuscated ones are declared as they stand and
    /// joined to the main screen's controls (FrmMain.Designer / FrmMain.View.cs); the totals,
    /// last-order and "more" controls those parts fill are created here.
    /// </summary>
    public partial class FrmMain
    {
        /// <summary>The cart (the designer's uciShopingCart).</summary>
        private UCShopingCart OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO { get { return this.uciShopingCart; } }

        /// <summary>The cart's pager.</summary>
        private UCPagerControl NEIJFCMKDNFOJJGOOCGDNHJGHJLMHFHOAGLC { get { return this.ucPagerControl1; } }

        /// <summary>All cart lines (the pager shows a page of them in the cart).</summary>
        private List<object> NHHCJOENPJICNNJGNKJAGMBNNLIKDCPGMINK
        {
            get { return this.listLeftSource; }
            set { this.listLeftSource = value; }
        }

        /// <summary>The direction the cart was last paged in (1 down, -1 up).</summary>
        private int NKMAHEMHICHJLEKCIBOLLFGABIKFCHBEOAOM = 1;

        private GoodsBll FCLGKJDBFHAPHFPPLNKIHIGDENLAKLLNLACK { get { return this.GoodsBll; } }

        private OrderBll FBAFKBMFJCHMALOGHLBBOLEHOFPJIONBAMIN { get { return this.OrderBll; } }

        /// <summary>The code box typed into (keyboard) and the scan box.</summary>
        private UCTextBoxEx IJCMKCJCNIBGNPOGGBODLBIAANBFMJIGPABO { get { return this.tbCodeNo; } }

        private UCTextBoxEx NCGDBBJFEBFHCKCGHFBNPIOGHDEFCBEAJEKM { get { return this.tbbInput; } }

        /// <summary>The "more" menu (UCMore in an anchored pop-up) and the control it hangs from.</summary>
        private FrmAnchor BOGFLILHEDMGOGJHBENDOMCFAPNANDJLAEOI;

        private Control IIBBPJIHMKEGNFBDEHJMBBDDPMMJHJKPPGHK { get { return this.panMore; } }

        /// <summary>Set while the screen is locked; hot keys are ignored then.</summary>
        private bool FBGEJKGJBOOFJBEHLBJOLMIICAGLMKJALEEM;

        /// <summary>The focus timer (FrmMain.OrderRecovery timer1_Tick).</summary>
        private Timer JBMCEGKKCLKJEJPCJNNMJBLBFBCJJJFEPIDN;

        private object NLADMAEPGMBJGKNNJHNCFPHAPPOMHHLJJPMH;

        /// <summary>Totals of the current order: 合计, 优惠, 应付, 找零.</summary>
        private Label AMIOFFIIHGMMHPEHKFMGOEFGIHMNJJJIDBDN;
        private Label ABNFPAACMMDHIJPCKHDDJAAFBBNGNOFKBPHF;
        private Label OMPOFBPJKMCMAGLGLPIABEGAAIJLBINJGCGI;
        private Label LEBOBOPFMGGBFFNFMNFBFCMDFBCENAKJOELA;

        /// <summary>The last order's amounts (LoadLastOrder), shown in the status bar.</summary>
        private Label KCLOLDKNGMIECJAPMHCLILMLBOAOCKLOALOI;
        private Label DDCFMPDLOKMOFPMCCPOAGOCDIENKGDABIKNG;
        private Label KGNCEHGGCLMHKHENBHNBMFNCHJFGIHEOHNKO;
        private Label BKOHAEANIAPJEJBHEAFLGLAPDHAJJOCOIHEL;
        private Label NEFEIJDKPKCCDBGAFJNIMKHECGJOOKADLEOM;
        private Label EPHJNCKCICJPFKHKAOBLDMHCHPBLEEGPLMPC;

        private Panel panMore;

        /// <summary>
        /// Creates the controls above (called from the constructor, after the view): the totals
        /// strip over the cart's pager, the last order in the status bar, the "更多" button in the
        /// title bar, and the focus timer.
        /// </summary>
        private void InitializePos2View()
        {
            Font font = new Font("Microsoft YaHei", 11F);
            FlowLayoutPanel totals = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 32, WrapContents = false, BackColor = Color.White };
            Label[] values = { AMIOFFIIHGMMHPEHKFMGOEFGIHMNJJJIDBDN = new Label(), ABNFPAACMMDHIJPCKHDDJAAFBBNGNOFKBPHF = new Label(), OMPOFBPJKMCMAGLGLPIABEGAAIJLBINJGCGI = new Label(), LEBOBOPFMGGBFFNFMNFBFCMDFBCENAKJOELA = new Label() };
            string[] captions = { "合计", "优惠", "应付", "找零" };
            for (int i = 0; i < values.Length; i++)
            {
                totals.Controls.Add(new Label { Text = captions[i], AutoSize = true, Font = font, Margin = new Padding(6, 6, 0, 0) });
                values[i].AutoSize = true;
                values[i].Font = new Font("Microsoft YaHei", 11F, FontStyle.Bold);
                values[i].ForeColor = i == 2 ? Color.FromArgb(255, 77, 59) : Color.Black;
                values[i].Margin = new Padding(2, 6, 6, 0);
                totals.Controls.Add(values[i]);
            }
            this.panel2.Controls.Add(totals);

            FlowLayoutPanel last = new FlowLayoutPanel { Dock = DockStyle.Left, AutoSize = true, WrapContents = false };
            Label[] lastValues = { KCLOLDKNGMIECJAPMHCLILMLBOAOCKLOALOI = new Label(), DDCFMPDLOKMOFPMCCPOAGOCDIENKGDABIKNG = new Label(), KGNCEHGGCLMHKHENBHNBMFNCHJFGIHEOHNKO = new Label() };
            string[] lastCaptions = { "上单实收", "上单金额", "上单找零" };
            for (int i = 0; i < lastValues.Length; i++)
            {
                last.Controls.Add(new Label { Text = lastCaptions[i], AutoSize = true, Margin = new Padding(8, 8, 0, 0), ForeColor = Color.Gray });
                lastValues[i].AutoSize = true;
                lastValues[i].Margin = new Padding(2, 8, 0, 0);
                last.Controls.Add(lastValues[i]);
            }
            this.panel5.Controls.Add(last);
            // the same three amounts again for the customer-facing copy of the last order
            BKOHAEANIAPJEJBHEAFLGLAPDHAJJOCOIHEL = new Label();
            NEFEIJDKPKCCDBGAFJNIMKHECGJOOKADLEOM = new Label();
            EPHJNCKCICJPFKHKAOBLDMHCHPBLEEGPLMPC = new Label();

            this.panMore = new Panel { Dock = DockStyle.Right, Width = 90, Cursor = Cursors.Hand };
            this.panMore.Controls.Add(new Label { Text = "更多", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Font = new Font("Microsoft YaHei", 14F) });
            foreach (Control c in this.panMore.Controls)
            {
                c.MouseDown += (s, e) => this.panMore_MouseDown(this.panMore, e);
            }
            this.panMore.MouseDown += new MouseEventHandler(this.panMore_MouseDown);
            this.panel1.Controls.Add(this.panMore);

            this.JBMCEGKKCLKJEJPCJNNMJBLBFBCJJJFEPIDN = this.timer1 = new Timer { Interval = 500 };
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
        }

        private API_VIPUser GetCurrentMember()
        {
            return this.VIPUser;
        }

        private void SetCurrentMember(API_VIPUser vip)
        {
            this.SetOrderVip(vip);
        }

        /// <summary>
        /// Pushes a cart line's quantity onto its order line before the totals are recomputed (the
        /// order line sits in the cart line's OrderDetail); a line priced by weight keeps its money,
        /// any other has it recomputed by Bill.OrderCalculation.
        /// </summary>
        private void UpdateGoodsItem(ShopingCartItemEntity p)
        {
            WELVOLIN_Order_Detail detail = p.OrderDetail as WELVOLIN_Order_Detail;
            if (detail == null)
            {
                return;
            }
            detail.SaleNum = p.Num;
            if (detail.GoodsCode == null || detail.GoodsCode.Length != 5)
            {
                detail.GoodsMoney = 0M;
            }
        }

        /// <summary>Shows the cart page again after the pay screen closes.</summary>
        private void RefreshPagedShoppingCartViewer()
        {
            this.NEIJFCMKDNFOJJGOOCGDNHJGHJLMHFHOAGLC.Source = this.NHHCJOENPJICNNJGNKJAGMBNNLIKDCPGMINK;
            this.NEIJFCMKDNFOJJGOOCGDNHJGHJLMHFHOAGLC.Reload();
        }
    }
}

namespace WELVOLIN.POS.Properties.Language
{
    /// <summary>The main screen's message texts that FrmMain.ShoppingCart reads by name.</summary>
    internal static class Strings
    {
        public const string CleanUpInformation = "清空购物车";
        public const string OrderListNotFound = "购物车中没有商品";
        public const string PayMsg = "结算";
    }
}
