/*
 * Shows goods as a touch grid of UCTouchGoodsItem tiles in a flow panel and reuses those tiles
 * between data loads. On resize, ReloadGridStyle works out how many cells fit. It adds hidden
 * tiles or removes tiles from the end to match that count, sizes them, and raises
 * ReloadGridStyleEvent. Setting DataSource clears the selection and calls ReloadSource, which
 * binds entries in order to the existing tiles and hides the rest. Clicking a tile highlights it
 * and forwards SelectedItemEvent.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace WELVOLIN.Controls.Controls.Goods
{
    /// <summary>
    /// 商品列表类
    /// </summary>
    public partial class UCTouchGoodsList : UserControl
    {
        /// <summary>
        /// Minimum cell footprint, margins included; GetCellCount divides the usable area by these
        /// to get columns and rows.
        /// </summary>
        private const int MinimumWidth = 120;
        private const int MinimumHeight = 115;

        /// <summary>
        /// Size given to every tile; the constructor sets 130x120 and GetCellCount recomputes it.
        /// </summary>
        private int _itemWidth;
        private int _itemHeight;

        private UCTouchGoodsItem _selectedItem;
        public UCTouchGoodsItem SelectedItem
        {
            get { return _selectedItem; }
            set 
            {
                // Reassigning the same tile returns early, so its highlight stays as it is.
                if (_selectedItem == value)
                {
                    return;
                }

                // The previous tile goes back to white unless it has been disposed.
                if (_selectedItem != null && !_selectedItem.IsDisposed)
                {
                    _selectedItem.BackColor = Color.White;
                }

                _selectedItem = value;

                if (_selectedItem != null && !_selectedItem.IsDisposed)
                {
                    _selectedItem.BackColor = Color.FromArgb(255, 247, 245);
                }
            }
        }

        public event EventHandler SelectedItemEvent;

        /// <summary>
        /// Raised after each grid rebuild with the new cell count.
        /// </summary>
        public delegate void ReloadGridStyleEventHandle(int intCellCount);
        public event ReloadGridStyleEventHandle ReloadGridStyleEvent;

        private int _cellCount = 0;
        public int CellCount
        {
            get { return _cellCount; }
            private set { _cellCount = value; }
        }

        private List<GoodsListItemEntity> _dataSource;
        public List<GoodsListItemEntity> DataSource
        {
            get { return _dataSource; }
            set
            {
                _dataSource = value;
                // Tiles are about to be rebound to new entries, so the old selection no longer
                // applies.
                SelectedItem = null;
                ReloadSource();
            }
        }

        public UCTouchGoodsList()
        {
            _itemWidth = 130;
            _itemHeight = 120;

            InitializeComponent();
        }

        /// <summary>
        /// 重加载数据源到界面控件中
        /// </summary>
        public void ReloadSource()
        {
            ControlHelper.FreezeControl(this, true);

            // Null or empty data hides every tile but keeps the tiles for reuse; redraw is
            // unfrozen before this early return too.
            if (_dataSource == null || _dataSource.Count <= 0)
            {
                for (int i = flpTouch.Controls.Count - 1; i >= 0; i--)
                {
                    flpTouch.Controls[i].Visible = false;
                }
                ControlHelper.FreezeControl(this, false);
                return;
            }

            // Only as many entries as there are tiles get bound; for example, 30 entries with 24
            // tiles shows just the first 24.
            int controlCount = Math.Min(_dataSource.Count, flpTouch.Controls.Count);
            for (int i = 0; i < controlCount; i++)
            {
                (flpTouch.Controls[i] as UCTouchGoodsItem).DataSource = _dataSource[i];
                flpTouch.Controls[i].Visible = true;
            }

            // Tiles after the bound ones are hidden so stale data from an earlier load does not
            // show.
            for (int i = flpTouch.Controls.Count - 1; i >= controlCount; i--)
            {
                if (flpTouch.Controls[i].Visible)
                {
                    flpTouch.Controls[i].Visible = false;
                }
            }

            ControlHelper.FreezeControl(this, false);
        }

        /// <summary>
        /// 重载界面
        /// </summary>
        public void ReloadGridStyle()
        {
            Form form = this.FindForm();
            // Nothing is rebuilt while the form or this control is hidden, so the tile count stays
            // as before.
            if (form != null && !form.IsDisposed && form.Visible && this.Visible)
            {
                GetCellCount();

                this.SuspendLayout();

                int count = flpTouch.Controls.Count;
                if (count < CellCount)
                {
                    for (int i = 0; i < CellCount - count; i++)
                    {
                        // New tiles start hidden and only appear once ReloadSource binds data to
                        // them; this method does not call it.
                        UCTouchGoodsItem uc = new UCTouchGoodsItem();
                        uc.Margin = new Padding(5, 5, 5, 5);

                        uc.SelectedItemEvent += new EventHandler(uc_SelectedItemEvent);
                        uc.Visible = false;

                        flpTouch.Controls.Add(uc);
                    }
                }
                else if (count > CellCount)
                {
                    for (int i = count - 1; i > CellCount - 1; i--)
                    {
                        flpTouch.Controls.RemoveAt(i);
                    }
                }

                foreach (UCTouchGoodsItem uc in flpTouch.Controls)
                {
                    uc.Size = new Size(_itemWidth, _itemHeight);
                }
                this.ResumeLayout(true);

                if (ReloadGridStyleEvent != null)
                {
                    ReloadGridStyleEvent(CellCount);
                }
            }
        }

        private void uc_SelectedItemEvent(object sender, EventArgs e)
        {
            SelectedItem = sender as UCTouchGoodsItem;

            if (SelectedItemEvent != null)
            {
                SelectedItemEvent(sender, e);
            }
        }

        /// <summary>
        /// 计算当前显示的单元格数。
        /// </summary>
        private void GetCellCount()
        {
            // A zero width, or a size too small for one cell, leaves CellCount and the tile size
            // unchanged.
            if (Width == 0)
            {
                return;
            }
            int wid = (Width - 10) / MinimumWidth;
            int hig = (Height - 10) / MinimumHeight;
            if (wid <= 0 || hig <= 0)
            {
                return;
            }
            // Leftover space is shared across columns and rows; for 400x300, 390/120 gives 3
            // columns and 30/3 = 10 gives width 120, while 290/115 gives 2 rows and 60/2 = 30
            // gives height 135, for 6 cells.
            _itemWidth = MinimumWidth - 10 + (Width - 10) % MinimumWidth / wid;
            _itemHeight = MinimumHeight - 10 + (Height - 10) % MinimumHeight / hig;
            CellCount = wid * hig;
        }

        private void UCTouchGoodsList_Resize(object sender, EventArgs e)
        {
            // Every size change rebuilds the grid, which keeps the tile count matched to the
            // visible area.
            ReloadGridStyle();
        }
    }
}
