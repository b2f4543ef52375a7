/*
 * Creates the customer display form's controls in code and docks them into two areas. On the left
 * is a 480 px white column, with column headers and the cart at the top, then the pager, the
 * totals, the payment figures and a welcome banner at the bottom. On the right is the advert
 * panel, which shows images as its stretched background. The long-named properties only read, or
 * for the advert index also write, the form's fields under other names. The two timers and the
 * Load and VisibleChanged handlers are wired to methods in the form's other partial files.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WELVOLIN.Controls.Controls;
using WELVOLIN.POS.Helpers;

namespace WELVOLIN.POS.Forms
{
    /// <summary>
    /// FrmDisplay's view: FrmDisplay.cs declares its controls but no copy creates them (the
    /// Designer file builds another version's layout). Left: the customer's cart, totals and
    /// payment; right: the advert slideshow. Also the names FrmDisplay.Events/.AdImages use for fields that
    /// FrmDisplay.cs declares under plain names.
    /// </summary>
    public partial class FrmDisplay
    {
        /// <summary>
        /// A single logger shared by the FrmDisplay type.
        /// </summary>
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(FrmDisplay));

        private System.ComponentModel.IContainer OPLKKPFMELNKCNBBADBFFJIFNGFEGLFBEHFC { get { return components; } }
        private UCShopingCart OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO { get { return uc_order_goods; } }
        private int NKMAHEMHICHJLEKCIBOLLFGABIKFCHBEOAOM { get { return intPageIndex; } }
        private int CABKKPAMENMJGBJMGLBHBIBMBDDDGHLHMMON { get { return intAdvIndex; } set { intAdvIndex = value; } }
        private List<Bitmap> LBNJEPKGJNNEPNMBBKBFFFPPIPGHJEJCMALK { get { return lstBitmaps; } }
        private Panel GDLGCKBLMJLLHGLLMADLONCFPNMPNCOFNOCJ { get { return panel2; } }
        private Timer JBMCEGKKCLKJEJPCJNNMJBLBFBCJJJFEPIDN { get { return timer1; } }
        private Timer HAOOJCEJHLHBFJDDOENPKKJFNMKJJJMDKLGI { get { return timer2; } }

        /// <summary>RestartAdv's worker: download the adverts and show them (FrmDisplay.AdImages).</summary>
        private void eh()
        {
            DownLoadWmvAndShow();
        }

        /// <summary>
        /// Money texts of a cart line with two decimals, as the totals below the cart show them.
        /// </summary>
        private static void FormatShopingCartItem(ShopingCartItemEntity item)
        {
            // A text that does not parse stays as it was; "12.5" becomes "12.50", and N2 also adds
            // group separators, e.g. 1234.5 becomes "1,234.50" with the current culture.
            decimal dec;
            if (decimal.TryParse(item.txtPrice, out dec))
                item.txtPrice = dec.ToString("N2");
            if (decimal.TryParse(item.txtTotalMoney, out dec))
                item.txtTotalMoney = dec.ToString("N2");
        }

        /// <summary>
        /// Inside a container, WinForms docks the control added last first, so in panel1 label10
        /// takes the very bottom, with H4, panel5, H3, panel4, H2, panel3 and H1 stacking upward.
        /// The header table takes the top, and the cart fills what is left. On the form, panel1 is
        /// added after panel2, so it docks left first and the advert panel fills the rest; timer1
        /// ticks every 5 s and timer2 every 1 s.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new Panel();
            this.panel2 = new Panel();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.uc_order_goods = new UCShopingCart();
            this.ucSplitLine_H1 = new UCSplitLine_H();
            this.panel3 = new Panel();
            this.ucSplitLine_H2 = new UCSplitLine_H();
            this.ucPagerControl1 = new UCPagerControl();
            this.panel4 = new Panel();
            this.amount_hj_lbl = new Label();
            this.amount_hj_value_lbl = new Label();
            this.amount_num_lbl = new Label();
            this.amount_num_value_lbl = new Label();
            this.amount_zk_lbl = new Label();
            this.amount_zk_value_lbl = new Label();
            this.panel5 = new Panel();
            this.ucSplitLine_H3 = new UCSplitLine_H();
            this.panel6 = new Panel();
            this.ucSplitLine_V1 = new UCSplitLine_V();
            this.ltxt_decDaiShou = new Label();
            this.label6 = new Label();
            this.ltxt_decPay = new Label();
            this.label7 = new Label();
            this.ltxt_decZhaoLing = new Label();
            this.label8 = new Label();
            this.lbl_discount = new Label();
            this.label9 = new Label();
            this.timer1 = new Timer(this.components);
            this.ucSplitLine_H4 = new UCSplitLine_H();
            this.timer2 = new Timer(this.components);
            this.label10 = new Label();
            this.label11 = new Label();
            this.SuspendLayout();

            Font font = new Font("Microsoft YaHei", 14F);
            Font bigFont = new Font("Microsoft YaHei", 20F, FontStyle.Bold);

            // Column titles of the cart.
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.RowCount = 1;
            foreach (float w in new[] { 10F, 40F, 15F, 15F, 20F })
                this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, w));
            this.tableLayoutPanel1.Dock = DockStyle.Top;
            this.tableLayoutPanel1.Height = 36;
            this.tableLayoutPanel1.BackColor = Color.FromArgb(42, 89, 135);
            string[] titles = { "序号", "商品", "数量", "单价", "金额" };
            Label[] heads = { label1, label2, label3, label4, label5 };
            for (int i = 0; i < heads.Length; i++)
            {
                heads[i].Text = titles[i];
                heads[i].Font = font;
                heads[i].ForeColor = Color.White;
                heads[i].Dock = DockStyle.Fill;
                heads[i].TextAlign = ContentAlignment.MiddleCenter;
                this.tableLayoutPanel1.Controls.Add(heads[i], i, 0);
            }

            this.uc_order_goods.Dock = DockStyle.Fill;
            this.uc_order_goods.IsShowHead = false;
            // The 商品 column shows the name; the code column stays hidden (as the other version's layout has it).
            this.uc_order_goods.IsShowCode = false;
            this.ucSplitLine_H1.Dock = DockStyle.Bottom;
            this.ucPagerControl1.Dock = DockStyle.Fill;
            this.panel3.Dock = DockStyle.Bottom;
            this.panel3.Height = 40;
            this.panel3.Controls.Add(this.ucPagerControl1);
            this.ucSplitLine_H2.Dock = DockStyle.Bottom;

            // Totals: amount, quantity, discount.
            this.panel4.Dock = DockStyle.Bottom;
            this.panel4.Height = 50;
            LayoutPairs(this.panel4, font, bigFont,
                new[] { amount_hj_lbl, amount_num_lbl, amount_zk_lbl },
                new[] { amount_hj_value_lbl, amount_num_value_lbl, amount_zk_value_lbl },
                new[] { "合计", "数量", "折扣" });
            this.ucSplitLine_H3.Dock = DockStyle.Bottom;

            // Payment: due, paid, change, saved.
            this.panel5.Dock = DockStyle.Bottom;
            this.panel5.Height = 100;
            this.panel6.Dock = DockStyle.Fill;
            this.ucSplitLine_V1.Dock = DockStyle.Left;
            LayoutPairs(this.panel6, font, bigFont,
                new[] { label6, label7, label8, label9 },
                new[] { ltxt_decDaiShou, ltxt_decPay, ltxt_decZhaoLing, lbl_discount },
                new[] { "应收", "实收", "找零", "优惠" });
            this.panel5.Controls.Add(this.panel6);
            this.panel5.Controls.Add(this.ucSplitLine_V1);
            this.ucSplitLine_H4.Dock = DockStyle.Bottom;

            this.label10.Text = "欢迎光临";
            this.label10.Font = bigFont;
            this.label10.ForeColor = Color.White;
            this.label10.BackColor = Color.FromArgb(42, 89, 135);
            this.label10.TextAlign = ContentAlignment.MiddleCenter;
            this.label10.Dock = DockStyle.Bottom;
            this.label10.Height = 50;

            this.panel1.Dock = DockStyle.Left;
            this.panel1.Width = 480;
            this.panel1.BackColor = Color.White;
            this.panel1.Controls.Add(this.uc_order_goods);
            this.panel1.Controls.Add(this.tableLayoutPanel1);
            this.panel1.Controls.Add(this.ucSplitLine_H1);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.ucSplitLine_H2);
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.ucSplitLine_H3);
            this.panel1.Controls.Add(this.panel5);
            this.panel1.Controls.Add(this.ucSplitLine_H4);
            this.panel1.Controls.Add(this.label10);

            // Adverts (FrmDisplay.AdImages shows them as this panel's background).
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.BackColor = Color.FromArgb(235, 240, 245);
            this.panel2.BackgroundImageLayout = ImageLayout.Stretch;
            this.label11.Text = "谢谢惠顾";
            this.label11.Font = bigFont;
            this.label11.ForeColor = Color.FromArgb(42, 89, 135);
            this.label11.BackColor = Color.Transparent;
            this.label11.TextAlign = ContentAlignment.MiddleCenter;
            this.label11.Dock = DockStyle.Bottom;
            this.label11.Height = 60;
            this.panel2.Controls.Add(this.label11);

            this.timer1.Interval = 5000;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            this.timer2.Interval = 1000;
            this.timer2.Tick += new EventHandler(this.timer2_Tick);

            this.ClientSize = new Size(1024, 768);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.WindowState = FormWindowState.Maximized;
            this.ShowInTaskbar = false;
            this.Text = "客显";
            this.Load += new EventHandler(this.FrmDisplay_Load);
            this.VisibleChanged += new EventHandler(this.FrmDisplay_VisibleChanged);
            this.ResumeLayout(false);
        }

        /// <summary>Caption and value labels side by side, one pair per column.</summary>
        private static void LayoutPairs(Control parent, Font font, Font valueFont, Label[] captions, Label[] values, string[] texts)
        {
            TableLayoutPanel table = new TableLayoutPanel();
            table.Dock = DockStyle.Fill;
            // More than three pairs go in two rows of two pairs, otherwise in one row of three:
            // the four payment pairs give 2 rows × 4 columns, and the three totals give 1 row × 6
            // columns.
            table.RowCount = captions.Length > 3 ? 2 : 1;
            int perRow = captions.Length > 3 ? 2 : 3;
            table.ColumnCount = perRow * 2;
            for (int i = 0; i < table.ColumnCount; i++)
                table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F / table.ColumnCount));
            for (int i = 0; i < table.RowCount; i++)
                table.RowStyles.Add(new RowStyle(SizeType.Percent, 100F / table.RowCount));
            // values and texts are read at every index of captions, so either array being shorter
            // throws IndexOutOfRangeException.
            for (int i = 0; i < captions.Length; i++)
            {
                captions[i].Text = texts[i];
                captions[i].Font = font;
                captions[i].Dock = DockStyle.Fill;
                captions[i].TextAlign = ContentAlignment.MiddleRight;
                // Each value starts as zero with two decimals in the current culture, e.g. "0.00".
                values[i].Text = 0.ToString("N2");
                values[i].Font = valueFont;
                values[i].ForeColor = Color.Red;
                values[i].Dock = DockStyle.Fill;
                values[i].TextAlign = ContentAlignment.MiddleLeft;
                // Pair i goes in row i / perRow, with the caption in column (i % perRow) * 2 and
                // the value just right of it; with perRow 2, pair 3 lands in row 1, columns 2 and
                // 3.
                table.Controls.Add(captions[i], (i % perRow) * 2, i / perRow);
                table.Controls.Add(values[i], (i % perRow) * 2 + 1, i / perRow);
            }
            parent.Controls.Add(table);
        }
    }

    /// <summary>
    /// The open main form and payment dialog, which the customer screen gives the focus back to
    /// (FrmDisplay.Events timer2_Tick). They stand in Helpers.Common (FrmMain) and in the open forms.
    /// </summary>
    internal static class AppStaticObject
    {
        public static Form FrmPos
        {
            // Returns whatever Common.FrmMain holds, which can be null.
            get { return Helpers.Common.FrmMain; }
        }

        public static Form CashDlg
        {
            // Searches the open forms on every read and returns the first FrmPay, or null when
            // none is open.
            get { return Application.OpenForms.OfType<FrmPay>().FirstOrDefault(); }
        }
    }
}
