/*
 * Holds the data of a goods entry and three display controls built from docked labels: a touch
 * tile, a list row with a print button, and an order-detail line. Each control copies text from
 * its record into the labels and keeps the record in DataSource, so event handlers can read the
 * goods back from the sender. The tile and the row raise their events with the control itself as
 * sender, never the label that was pressed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WELVOLIN.Controls.Controls
{
    /// <summary>A goods tile's data: the shown name and prices, and the goods record itself (CurGoods).</summary>
    public class GoodsListItemEntity
    {
        public string GoodName { get; set; }

        /// <summary>Regular unit price, as shown.</summary>
        public string UnitPrice { get; set; }

        /// <summary>Price that applies now (promotion or regular), as shown.</summary>
        public string CurUnitPrice { get; set; }

        public int TypeOfUsing { get; set; }

        public object CurGoods { get; set; }
    }

    /// <summary>A goods tile of the touch goods grid: name and price; a press raises SelectedItemEvent.</summary>
    [ToolboxItem(false)]
    public class UCTouchGoodsItem : UserControl
    {
        private readonly Label lblName;
        private readonly Label lblPrice;
        private GoodsListItemEntity dataSource;

        [Category("自定义"), Description("选中事件，sender 为本控件")]
        public event EventHandler SelectedItemEvent;

        public UCTouchGoodsItem()
        {
            lblName = new Label { Dock = DockStyle.Fill, Font = new Font("微软雅黑", 12F), TextAlign = ContentAlignment.MiddleCenter };
            lblPrice = new Label { Dock = DockStyle.Bottom, Height = 30, Font = new Font("微软雅黑", 12F), ForeColor = Color.FromArgb(255, 77, 59), TextAlign = ContentAlignment.MiddleCenter };
            // The labels cover the whole tile and take the mouse presses, so they forward them to
            // the same handler as the tile's own OnMouseDown.
            lblName.MouseDown += Item_MouseDown;
            lblPrice.MouseDown += Item_MouseDown;
            Controls.Add(lblName);
            Controls.Add(lblPrice);
            BackColor = Color.White;
            Size = new Size(130, 120);
        }

        public GoodsListItemEntity DataSource
        {
            get { return dataSource; }
            set
            {
                // A null record clears both labels instead of throwing.
                dataSource = value;
                lblName.Text = value == null ? string.Empty : value.GoodName;
                lblPrice.Text = value == null ? string.Empty : value.CurUnitPrice;
            }
        }

        /// <summary>
        /// Catches presses on any part of the tile that no label covers.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Item_MouseDown(this, e);
        }

        private void Item_MouseDown(object sender, MouseEventArgs e)
        {
            if (SelectedItemEvent != null)
            {
                SelectedItemEvent(this, e);
            }
        }
    }

    /// <summary>A goods row of UCGoodsList: name, prices and a print-label button (PrintBtnClick, sender = the row).</summary>
    [ToolboxItem(false)]
    public class UCGoodsListItem : UserControl
    {
        private readonly Label lblName;
        private readonly Label lblPrice;
        private readonly Label btnPrint;

        [Category("自定义"), Description("打印标签点击事件")]
        public event EventHandler PrintBtnClick;

        public UCGoodsListItem()
        {
            // Docked controls lay out from the last one added backwards, so the print label sits
            // at the far right, the 160-pixel price sits to its left and the name fills the rest.
            lblName = new Label { Dock = DockStyle.Fill, Font = new Font("微软雅黑", 12F), TextAlign = ContentAlignment.MiddleLeft };
            lblPrice = new Label { Dock = DockStyle.Right, Width = 160, Font = new Font("微软雅黑", 12F), ForeColor = Color.FromArgb(255, 77, 59), TextAlign = ContentAlignment.MiddleRight };
            btnPrint = new Label { Dock = DockStyle.Right, Width = 80, Text = "打印", Font = new Font("微软雅黑", 12F), ForeColor = Color.FromArgb(73, 119, 232), TextAlign = ContentAlignment.MiddleCenter, Cursor = Cursors.Hand };
            btnPrint.MouseDown += (s, e) => { if (PrintBtnClick != null) PrintBtnClick(this, e); };
            Controls.Add(lblName);
            Controls.Add(lblPrice);
            Controls.Add(btnPrint);
            BackColor = Color.White;
            Size = new Size(730, 50);
        }

        public GoodsListItemEntity DataSource { get; private set; }

        /// <summary>
        /// entity must not be null, because its fields are read at once.
        /// </summary>
        public void SetSource(GoodsListItemEntity entity)
        {
            DataSource = entity;
            lblName.Text = entity.GoodName;
            // Shows the current price alone when it matches the regular one as text, and both
            // otherwise, for example "8.00 (10.00)"; "10" and "10.00" count as different.
            lblPrice.Text = entity.UnitPrice == entity.CurUnitPrice ? entity.CurUnitPrice : entity.CurUnitPrice + " (" + entity.UnitPrice + ")";
        }
    }

    /// <summary>A goods line of an online order's detail: name, count and amount.</summary>
    [ToolboxItem(false)]
    public class UCWOrderGoods : UserControl
    {
        private readonly Label lblName;
        private readonly Label lblCount;
        private readonly Label lblMoney;

        public UCWOrderGoods()
        {
            lblName = new Label { Dock = DockStyle.Fill, Font = new Font("微软雅黑", 11F), TextAlign = ContentAlignment.MiddleLeft };
            lblCount = new Label { Dock = DockStyle.Right, Width = 80, Font = new Font("微软雅黑", 11F), TextAlign = ContentAlignment.MiddleCenter };
            lblMoney = new Label { Dock = DockStyle.Right, Width = 100, Font = new Font("微软雅黑", 11F), TextAlign = ContentAlignment.MiddleRight };
            Controls.Add(lblName);
            Controls.Add(lblCount);
            Controls.Add(lblMoney);
            // Docked to the top, so lines added to one parent stack into a column that fills the
            // parent's width.
            Dock = DockStyle.Top;
            Height = 40;
        }

        /// <summary>
        /// Chains to the parameterless constructor so the labels exist before SetSource fills them.
        /// </summary>
        public UCWOrderGoods(WOrderGoodsEntity goods) : this()
        {
            SetSource(goods);
        }

        public WOrderGoodsEntity DataSource { get; private set; }

        public void SetSource(WOrderGoodsEntity goods)
        {
            DataSource = goods;
            // A unit, when set, is appended in full-width parentheses; for example, name "Milk"
            // and unit "box" give "Milk（box）".
            lblName.Text = string.IsNullOrEmpty(goods.Unit) ? goods.Name : goods.Name + "（" + goods.Unit + "）";
            // The format "0.###" drops trailing zeros and rounds to three places: 3 gives "x3",
            // 2.5 gives "x2.5" and 1.23456 gives "x1.235".
            lblCount.Text = "x" + goods.Count.ToString("0.###");
            lblMoney.Text = goods.Money.ToString("0.00");
        }
    }
}
