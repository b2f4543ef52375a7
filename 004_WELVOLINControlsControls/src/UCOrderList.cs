/*
 * Builds a scrollable list of order item controls inside a docked panel and keeps track of one
 * selected item. SetSource replaces every item from a list of entities, and each item's click goes
 * through SetSelectItem, which moves the highlight and raises ItemClick. Last and Next walk the
 * panel's child collection relative to the current selection and reuse the same path.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WELVOLIN.Utils;
using System.Collections.Generic;

namespace WELVOLIN.Controls.Controls
{
    /// <summary>
    /// 订单列表
    /// </summary>
    [DefaultEvent("ItemClick")]
    public partial class UCOrderList : UserControl
    {
        /// <summary>
        /// 订单选择事件
        /// </summary>
        [Category("自定义"), Description("项选中事件")]
        public event EventHandler ItemClick;

        /// <summary>
        /// 当前选择的
        /// </summary>
        public UCOrderListItem SelectItem { get; set; }

        private IContainer components = null;

        private Panel panMain;

        /// <summary>
        /// 构造函数
        /// </summary>
        public UCOrderList()
        {
            // The constructor turns auto-selection on, so the field's false default only holds
            // until construction.
            IsAutoSelectFirst = true;

            Utils.SetControlStyles(this);

            InitializeComponent();
        }

        bool isAutoSelectFirst = false;

        /// <summary>
        /// 是否自动选中第一个
        /// </summary>
        [Category("自定义"), Description("是否自动选中第一个")]
        public bool IsAutoSelectFirst
        {
            get
            {
                return isAutoSelectFirst;
            }
            set
            {
                isAutoSelectFirst = value;
            }
        }

        /// <summary>
        /// Read by SetSelectItem to decide whether clicking the already-selected item raises
        /// ItemClick again.
        /// </summary>
        bool blnSelectedCanClick = false;
        /// <summary>
        /// 选中后是否可以再次触发点击事件
        /// </summary>
        [Category("自定义"), Description("选中后是否可以再次触发点击事件")]
        public bool SelectedCanClick
        {
            get
            {
                return blnSelectedCanClick;
            }
            set
            {
                blnSelectedCanClick = value;
            }
        }

        /// <summary>
        /// 设置订单列表
        /// </summary>
        /// <param name="lst"></param>
        public void SetSource(List<OrderListEntity> lst)
        {
            try
            {
                // Paired with FreezeControl(false) in the finally block, so the freeze is released
                // even if building an item throws.
                this.FreezeControl(true);
                this.SelectItem = null;
                // Walks from the end so indices stay valid if children leave the collection while
                // they are disposed.
                for (int j = this.panMain.Controls.Count - 1; j >= 0; j--)
                {
                    this.panMain.Controls[j].Dispose();
                }
                this.panMain.Controls.Clear();
                UCOrderListItem frmLastItem = null;
                // Entities are added in reverse, so panel index i holds lst[Count-1-i]. For
                // entities A, B, C, C goes to index 0 and A to index 2, and frmLastItem ends up as
                // A, the first entity.
                for (int i = lst.Count - 1; i >= 0; i--)
                {
                    OrderListEntity item = lst[i];
                    UCOrderListItem frmItem = new UCOrderListItem();
                    frmItem.BackColor = Color.Transparent;
                    frmItem.Dock = DockStyle.Top;
                    frmItem.SetSource(item);
                    // The sender is the clicked item itself, cast back so selection runs through
                    // the shared path.
                    frmItem.ItemClick += new EventHandler((a, b) => SetSelectItem((UCOrderListItem)a));
                    this.panMain.Controls.Add(frmItem);
                    frmLastItem = frmItem;
                }

                // With an empty list frmLastItem is still null, and SetSelectItem returns without
                // selecting anything.
                if (this.IsAutoSelectFirst)
                {
                    SetSelectItem(frmLastItem);
                }

                AutoScrollPosition = new Point(0, 0);
            }
            finally
            {
                this.FreezeControl(false);
            }
        }

        /// <summary>
        /// Moves the focus to this list and clears the old item's highlight before setting the new
        /// one, then notifies subscribers. A null item does nothing.
        /// </summary>
        private void SetSelectItem(UCOrderListItem item)
        {
            if (item == null)
            {
                return;
            }

            Form form = this.FindForm();
            if (form != null)
            {
                form.ActiveControl = this;
            }

            if (this.SelectItem != null)
            {
                // Clicking the current item again stops here without raising the event, unless
                // SelectedCanClick is set.
                if (this.SelectItem == item && !SelectedCanClick) { return; }

                this.SelectItem.SetSelect(false);
            }

            this.SelectItem = item;

            if (this.SelectItem != null)
            {
                this.SelectItem.SetSelect(true);
            }

            if (ItemClick != null)
            {
                // The selected item is passed as sender, with null event args.
                ItemClick(item, null);
            }
        }

        /// <summary>
        /// 选择上一个
        /// </summary>
        public void Last()
        {
            if (panMain.Controls.Count <= 0)
            {
                return;
            }

            // Moves to panel index cr+1, which holds the entity one position earlier in the source
            // list. With A, B, C and B at index 1 selected, it selects A at index 2. At the
            // highest index, or when nothing is selected, nothing changes.
            int cr = 0;
            while (cr < panMain.Controls.Count)
            {
                if (panMain.Controls[cr] == SelectItem)
                {
                    if (cr != panMain.Controls.Count - 1)
                    {
                        SetSelectItem((UCOrderListItem)panMain.Controls[cr + 1]);
                    }
                    return;
                }

                cr++;
            }
        }

        /// <summary>
        /// 选择下一个
        /// </summary>
        public void Next()
        {
            if (panMain.Controls.Count <= 0)
            {
                return;
            }

            int cr = 0;
            while (cr < panMain.Controls.Count)
            {
                if (panMain.Controls[cr] == SelectItem)
                {
                    // Mirrors Last by moving to index cr-1, the next entity in the source list.
                    // Nothing changes at index 0.
                    if (cr != 0)
                    {
                        SetSelectItem((UCOrderListItem)panMain.Controls[cr - 1]);
                    }
                    return;
                }

                cr++;
            }
        }

        /// <summary>
        /// 释放
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The panel fills the control and scrolls on its own, so a long list of top-docked items
        /// becomes scrollable.
        /// </summary>
        private void InitializeComponent()
        {
            this.panMain = new Panel();
            this.SuspendLayout();
            // 
            // panMain
            // 
            this.panMain.AutoScroll = true;
            this.panMain.Dock = DockStyle.Fill;
            this.panMain.Location = new Point(0, 0);
            this.panMain.Name = "panMain";
            this.panMain.Size = new Size(290, 476);
            this.panMain.TabIndex = 0;
            // 
            // UCOrderList
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this.panMain);
            this.Name = "UCOrderList";
            this.Size = new Size(290, 476);
            this.ResumeLayout(false);
        }
    }
}
