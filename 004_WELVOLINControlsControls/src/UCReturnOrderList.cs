/*
 * A user control that shows return-order entries as a stack of item controls, keeps one item
 * selected at a time and raises ItemClick when an item is selected. ReloadSource fills the child
 * items from Source, reusing existing children and creating more as needed. Clicks on items it
 * creates and the Last/Next stepping all go through SetSelectItem, which keeps SelectItem in step
 * with each item's selected state. ShowCount is derived from Height and ItemHeight.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WELVOLIN.Controls.Controls
{

    public class UCReturnOrderList : UserControl
    {
        private IContainer components = null;

        [Category("自定义"), Description("项点击事件")]
        public event EventHandler ItemClick;

        /// <summary>
        /// 选中后是否可以再次触发点击事件
        /// </summary>
        [Category("自定义"), Description("选中后是否可以再次触发点击事件")]
        public bool SelectedCanClick { get; set; }

        /// <summary>
        /// The currently selected child; Last and Next find it by reference in Controls.
        /// </summary>
        public UCReturnOrderItem SelectItem { get; set; }
        /// <summary>
        /// 项高度
        /// </summary>
        [Category("自定义"), Description("项高度")]
        public int ItemHeight { get; set; }

        /// <summary>
        /// 显示个数
        /// </summary>
        [Category("自定义"), Description("显示个数")]
        public int ShowCount { get; private set; }

        /// <summary>
        /// Only read by ReloadSource, so changes show after the next call.
        /// </summary>
        public List<ReturnOrderItemEntity> Source { get; set; }


        public UCReturnOrderList()
        {

            // ItemHeight is set first because SetShowCount divides by it; this runs before
            // InitializeComponent sets the designed size, so ShowCount uses the size the control
            // has at that moment.
            ItemHeight = 60;
            SetShowCount();

            InitializeComponent();


        }

        public void ReloadSource()
        {
            try
            {
                // Freezing is undone in the finally block even if filling throws; with a null
                // Source nothing else changes.
                ControlHelper.FreezeControl(this, true);
                if (this.Source != null)
                {
                    this.SuspendLayout();

                    // Entries are copied in reverse, so Controls[0] gets the last Source entry:
                    // Source A,B,C gives C,B,A.
                    List<ReturnOrderItemEntity> dataSource1 = new List<ReturnOrderItemEntity>();
                    for (int i = this.Source.Count - 1; i >= 0; i--)
                    {
                        dataSource1.Add(this.Source[i]);
                    }


                    int j = 0;
                    // Every child is cast to UCReturnOrderItem, so the control must hold nothing
                    // else. Existing children are reused in order, and surplus ones are hidden
                    // rather than removed: 5 children and 3 entries leave children 3 and 4 hidden.
                    foreach (UCReturnOrderItem control in Controls)
                    {
                        if (j < dataSource1.Count)
                        {
                            control.SetSource(dataSource1[j]);
                            control.Visible = true;
                        }
                        else
                        {
                            control.Visible = false;
                        }
                        j++;
                    }

                    if (j < dataSource1.Count)
                    {
                        // Only missing items are created, and each gets its click handler once
                        // here, so reused children never get a second subscription; 3 children and
                        // 5 entries create 2 new items.
                        for (int i = j; i < dataSource1.Count; i++)
                        {
                            UCReturnOrderItem item1 = new UCReturnOrderItem();
                            this.Controls.Add(item1);
                            item1.ItemClick += delegate (object a, EventArgs b)
                             {
                                 SetSelectItem((UCReturnOrderItem)a);
                             };
                            item1.Height = ItemHeight;
                            item1.Dock = DockStyle.Top;
                            item1.SetSource(dataSource1[i]);

                        }
                    }
                    this.ResumeLayout();
                }
            }
            finally
            {
                ControlHelper.FreezeControl(this, false);
            }

        }

        public void SetSelectItem(UCReturnOrderItem item)
        {
            // Hidden items are the surplus ones left by ReloadSource, so they cannot be selected.
            if (item == null || item.Visible == false)
            {
                return;
            }
            this.FindForm().ActiveControl = this;
            // Selecting the already selected item raises ItemClick again only when
            // SelectedCanClick is true.
            if (SelectItem == item)
            {
                if (false == this.SelectedCanClick) return;
            }
            if (this.SelectItem != null)
            {
                this.SelectItem.SetSelect(false);
            }
            this.SelectItem = item;
            this.SelectItem.SetSelect(true);
            if (this.ItemClick != null)
            {
                // The selected item is the sender and the event args are null.
                this.ItemClick(item, null);
            }
        }

        public void SetShowCount()
        {
            // Each item counts one pixel beyond ItemHeight: with the designed height of 277 and
            // ItemHeight 60, 277 / 61 gives 4 by integer division.
            this.ShowCount = this.Height / (this.ItemHeight + 1);
        }

        public void Last()
        {
            if (this.Controls.Count <= 0)
                return;
            // If nothing is selected, r ends at Count and the method returns.
            int r = 0;
            for (; r < this.Controls.Count; r++)
            {
                if (this.Controls[r] == this.SelectItem)
                {
                    break;
                }
            }

            if (r >= this.Controls.Count || r == this.Controls.Count - 1)
                return;
            // Moves to the next higher index, which after the reversed fill holds the earlier
            // Source entry: with C,B,A and B selected, A is selected. It stops at the end or at a
            // hidden item.
            if (this.Controls[r + 1].Visible)
                this.SetSelectItem((UCReturnOrderItem)this.Controls[r + 1]);
        }


        public void Next()
        {
            if (this.Controls.Count <= 0)
                return;
            int r = 0;
            for (; r < this.Controls.Count; r++)
            {
                if (this.Controls[r] == this.SelectItem)
                {
                    break;
                }
            }
            // Mirrors Last by moving to the next lower index, and stops at index 0.
            if (r >= this.Controls.Count || r == 0)
                return;
            if (this.Controls[r - 1].Visible)
                this.SetSelectItem((UCReturnOrderItem)this.Controls[r - 1]);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6.0F, 12.0F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.Name = "_ReturnOrderList";
            this.Size = new Size(149, 277);
            this.ResumeLayout(false);

        }
    }
}
