/*
 * Shows a vertical list of order rows, each a UCWOrderListItem docked to the top, and tracks one
 * selected row in SelectItem. SetSource fills the list from a List<WOrderEntity>. It reuses
 * existing row controls, hides the spare ones and creates new rows only when the existing ones run
 * out. Row clicks, SetSource, Last and Next all select through SetSelectItem, which raises
 * ItemClick and scrolls the chosen row into view. Every child control is cast to UCWOrderListItem,
 * so the list must hold only these rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WELVOLIN.Controls.Controls
{
    [DefaultEvent("ItemClick")]
    public partial class UCWOrderList : UserControl
    {
        /// <summary>
        /// Raised by SetSelectItem only when the selection actually changes, with the new row as
        /// sender and null event args.
        /// </summary>
        [Category("自定义"), Description("项选中事件")]
        public event EventHandler ItemClick;

        public UCWOrderListItem SelectItem { get; private set; }

        /// <summary>
        /// Returning early on WM_ERASEBKGND skips the default background erase before each paint.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            const int WM_ERASEBKGND = 0x14;
            if (m.Msg == WM_ERASEBKGND) return;
            base.WndProc(ref m);
        }

        public UCWOrderList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The row is removed from Controls but not disposed, and SelectItem is left unchanged.
        /// </summary>
        public void RemoveItem(UCWOrderListItem item)
        {
            this.Controls.Remove(item);
        }

        /// <summary>
        /// With blnApped false, the list is replaced and the last filled row is selected. With
        /// true, lst is added after the rows that are already visible, and the selection and scroll
        /// position are kept.
        /// </summary>
        public void SetSource(List<WOrderEntity> lst, bool blnApped = false)
        {
            try
            {
                ControlHelper.FreezeControl(this, true);

                if (!blnApped)
                {
                    try
                    {
                        // Runs in descending order so RemoveAt never shifts rows not yet visited,
                        // and keeps indices 0 to 40 for reuse; e.g. 50 rows means indices 49 down
                        // to 41 are removed.
                        for (int i = this.Controls.Count - 1; i > 40; i--)
                        {
                            this.Controls[i].Dispose();
                            this.Controls.RemoveAt(i);
                        }
                    }
                    catch
                    {
                    }
                }

                GC.Collect();
                GC.WaitForPendingFinalizers();

                if (blnApped)
                {
                    // Scrolling is switched off while rows are appended and switched back on in
                    // the inner finally.
                    this.AutoScroll = false;
                }
                else
                {
                    if (SelectItem != null)
                    {
                        SelectItem.SetSelect(false);
                    }
                    SelectItem = null;
                }

                UCWOrderListItem selectItem = null;
                int isdnd = 0;

                try
                {
                    if (blnApped)
                    {
                        // The visible rows count as the already-filled prefix, so new entities
                        // start right after them.
                        foreach (Control c in this.Controls)
                        {
                            if (c.Visible) isdnd++;
                        }
                    }

                    // jsdnd is the fixed starting offset, so lst[isdnd - jsdnd] maps each control
                    // index to its entity.
                    int jsdnd = isdnd;

                    for (int i = isdnd; i < this.Controls.Count; i++)
                    {
                        var item = (UCWOrderListItem)this.Controls[i];
                        // Example: 41 rows and 10 entities with no append fill indices 0 to 9 and
                        // hide indices 10 to 40.
                        if (isdnd >= lst.Count + jsdnd)
                        {
                            item.Visible = false;
                        }
                        else
                        {
                            item.SetSource(lst[isdnd - jsdnd]);
                            item.Visible = true;
                            selectItem = item;

                            // BringToFront moves the row to index 0, and with Dock Top the lowest
                            // index docks last, so the row lands below the existing ones.
                            if (blnApped) item.BringToFront();
                        }

                        isdnd++;
                    }

                    // Runs only when lst outgrows the existing controls; each extra entity gets a
                    // new row.
                    if (isdnd < lst.Count + jsdnd)
                    {
                        for (int i = isdnd; i < lst.Count + jsdnd; i++)
                        {
                            var entity = lst[i - jsdnd];
                            var item = new UCWOrderListItem()
                            {
                                Margin = new System.Windows.Forms.Padding(5),
                                BackColor = Color.White,
                                Dock = DockStyle.Top
                            };

                            item.SetSource(entity);

                            item.ItemClick += (a, b) =>
                            {
                                SetSelectItem((UCWOrderListItem)a);
                            };
                            this.Controls.Add(item);
                            if (blnApped) item.BringToFront();
                            selectItem = item;
                        }
                    }
                }
                finally
                {
                    // selectItem is the last row filled or created; for an empty lst it stays
                    // null, and SetSelectItem then does nothing.
                    if (!blnApped)
                    {
                        //默认选中行
                        SetSelectItem(selectItem);
                        this.AutoScrollPosition = new Point(0, 0);
                    }
                    else
                    {
                        this.AutoScroll = true;
                    }
                }
            }
            finally
            {
                ControlHelper.FreezeControl(this, false);
            }
        }

        public void SetSelectItem(UCWOrderListItem item)
        {
            // A repeated selection returns before ItemClick, so the event is not raised twice for
            // the same row.
            if (item == null) return;
            if (SelectItem != null)
            {
                if (SelectItem == item) return;
                SelectItem.SetSelect(false);
            }
            SelectItem = item;
            SelectItem.SetSelect(true);

            if (this.ItemClick != null)
            {
                this.ItemClick(item, null);
            }

            // A row whose bottom edge already lies inside the visible height needs no scrolling.
            if (item.Location.Y + item.Height < this.Height && item.Location.Y + item.Height > 0)
            {
                return;
            }

            int scrollTopHeight = 0;

            // Under Dock Top the last child docks first, so its Y is the top of the content at the
            // current scroll offset; subtracting it turns item.Location.Y into a content
            // coordinate.
            var lc = this.Controls[this.Controls.Count - 1].Location;
            if (item.Location.Y - lc.Y + item.Height > this.Height)
            {
                // Example: with Height 489, lc.Y −200, item Y 400 and height 100, the content
                // bottom is 700, so the scroll is 211 and the row's bottom meets the view's
                // bottom.
                scrollTopHeight = item.Location.Y - lc.Y + item.Height - this.Height;
            }

            this.AutoScrollPosition = new Point(0, scrollTopHeight);
        }

        /// <summary>
        /// Moves the selection to the next higher index. Returns false when nothing is selected,
        /// the last index is reached or that neighbour is a hidden spare; a return inside try still
        /// unfreezes in finally.
        /// </summary>
        public bool Last()
        {
            bool result = false;
            try
            {
                ControlHelper.FreezeControl(this, true);
                for (int i = 0; i < this.Controls.Count; i++)
                {
                    if (this.Controls[i] == SelectItem)
                    {
                        if (i == this.Controls.Count - 1) return false;
                        if (!this.Controls[i + 1].Visible) return false;
                        this.SetSelectItem((UCWOrderListItem)this.Controls[i + 1]);
                        result = true;
                        break;
                    }
                }
            }
            finally
            {
                ControlHelper.FreezeControl(this, false);
            }
            return result;
        }

        /// <summary>
        /// The mirror of Last: it steps to the next lower index and stops at index 0 or at a hidden
        /// row.
        /// </summary>
        public bool Next()
        {
            bool result = false;
            try
            {
                ControlHelper.FreezeControl(this, true);
                for (int i = 0; i < this.Controls.Count; i++)
                {
                    if (this.Controls[i] == SelectItem)
                    {
                        if (i == 0) return false;
                        if (!this.Controls[i - 1].Visible) return false;
                        this.SetSelectItem((UCWOrderListItem)this.Controls[i - 1]);
                        result = true;
                        break;
                    }
                }
            }
            finally
            {
                ControlHelper.FreezeControl(this, false);
            }
            return result;
        }
    }

}
