/*
 * Shows a shopping cart as a vertical stack of item controls, one per entry of Source, docked to
 * the top and drawn as lines or as taller tiles depending on CartType. ReloadSource maps the
 * entries onto child controls: it reuses existing ones, hides spares and creates more as needed.
 * SetShowCount runs on resize and on a type change, and sizes rows so that a whole number of them
 * fills the height. Item events flow back up: keyboard show and hide events are forwarded, a click
 * selects the item, and a quantity change may remove the entry, raises SourceChanged and reloads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace WELVOLIN.Controls.Controls
{
    public partial class UCShopingCart : UCControlBase
    {
        /// <summary>
        /// Chooses which item class ReloadSource creates and the base row height that SetShowCount
        /// uses, 50 for Line and 90 otherwise.
        /// </summary>
        private ShopingCartType carType = ShopingCartType.Line;

        /// <summary>
        /// Starts true and nothing here changes it, so clicking the already selected item still
        /// reselects it and raises ItemClick again.
        /// </summary>
        private bool allowReselect = true;

        /// <summary>
        /// Assigning this directly through SelectItem skips the SetSelect highlighting that
        /// SetSelectItem does.
        /// </summary>
        private UCShopingCartItemBase selectItem;

        /// <summary>
        /// This flag and the next two are copied into an item only when ReloadSource creates it, so
        /// changing them later leaves existing items as they are.
        /// </summary>
        private bool isShowCode = true;

        private bool isShowOldPrice = true;

        private bool isCanModefyNum = true;

        /// <summary>
        /// Number of rows of fixItemHeight that fit in the current Height, as computed by
        /// SetShowCount.
        /// </summary>
        private int showCount;

        /// <summary>
        /// The list is held by reference, so the RemoveAll in ucItem_SourceChanged also shrinks the
        /// caller's list. Setting it does not redraw anything until ReloadSource is called.
        /// </summary>
        private List<ShopingCartItemEntity> source;

        /// <summary>
        /// Recomputed by SetShowCount, which spreads leftover pixels over the rows.
        /// </summary>
        private int fixItemHeight = 50;

        /// <summary>
        /// Raised through handlers that ReloadSource attaches to each item it creates, passing on
        /// the item's own sender and args.
        /// </summary>
        [Category("自定义")]
        [Description("弹出输入键盘时发生")]
        public event EventHandler ShowKeyBorderEvent;

        [Category("自定义")]
        [Description("关闭输入键盘时发生")]
        public event EventHandler HideKeyBorderEvent;

        [Category("自定义")]
        [Description("购物车样式")]
        public ShopingCartType CartType
        {
            get
            {
                return this.carType;
            }
            set
            {
                this.carType = value;
                if (this.source == null)
                {
                    return;
                }
                // The old items are removed so that ReloadSource creates new ones of the new type.
                // Otherwise it would reuse existing children of the old type.
                this.Controls.Clear();
                this.SetShowCount();
                this.ReloadSource();
            }
        }

        [Category("自定义")]
        [Description("项点击事件")]
        public event EventHandler ItemClick;

        public UCShopingCartItemBase SelectItem
        {
            get
            {
                return this.selectItem;
            }
            set
            {
                this.selectItem = value;
            }
        }

        [Description("数据源改变事件")]
        [Category("自定义")]
        public event EventHandler SourceChanged;

        [Category("自定义")]
        [Description("是否显示编码")]
        public bool IsShowCode
        {
            get
            {
                return this.isShowCode;
            }
            set
            {
                this.isShowCode = value;
            }
        }

        [Description("是否显示原价")]
        [Category("自定义")]
        public bool IsShowOldPrice
        {
            get
            {
                return this.isShowOldPrice;
            }
            set
            {
                this.isShowOldPrice = value;
            }
        }

        [Category("自定义")]
        [Description("是否可以修改数量")]
        public bool IsCanModefyNum
        {
            get
            {
                return this.isCanModefyNum;
            }
            set
            {
                this.isCanModefyNum = value;
            }
        }

        [Category("自定义")]
        [Description("显示个数")]
        public int ShowCount
        {
            get
            {
                return this.showCount;
            }
        }

        public List<ShopingCartItemEntity> Source
        {
            get
            {
                return this.source;
            }
            set
            {
                this.source = value;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public UCShopingCart()
        {
            this.InitializeComponent();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void UCShopingCart_Load(object sender, System.EventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ReloadSource()
        {
            try
            {
                ControlHelper.FreezeControl(this, true);
                if (this.Source == null)
                {
                    // Returning here still runs the finally block, so the control is unfrozen.
                    return;
                }
                this.SuspendLayout();
                // Entries are reversed because docking to Top places the control with the highest
                // index in Controls at the top. For Source A, B, C, Controls[0] shows C and
                // Controls[2] shows A, so A is drawn first.
                List<ShopingCartItemEntity> list = new List<ShopingCartItemEntity>();
                for (int i = this.Source.Count - 1; i >= 0; i--)
                {
                    list.Add(this.Source[i]);
                }
                int num = 0;
                UCShopingCartItemBase firstItem = null;
                // Every child is cast to UCShopingCartItemBase, so only item controls may be added
                // to this control. Reused items keep the handlers attached when they were created,
                // which is why handlers are attached only in the creation loop below.
                foreach (UCShopingCartItemBase item in this.Controls)
                {
                    if (num < list.Count)
                    {
                        item.SetSource(list[num]);
                        item.Height = this.fixItemHeight;
                        item.Visible = true;
                        if (firstItem == null)
                        {
                            firstItem = item;
                        }
                    }
                    else
                    {
                        // Spare items are hidden rather than removed so they can be reused on a
                        // later reload. A hidden docked control takes no space.
                        item.Visible = false;
                    }
                    num++;
                }
                if (num < list.Count)
                {
                    for (int i = num; i < list.Count; i++)
                    {
                        UCShopingCartItemBase newItem = null;
                        if (this.carType == ShopingCartType.Line)
                        {
                            newItem = new UCShopingCartItemLine();
                            newItem.Height = this.fixItemHeight;
                        }
                        else
                        {
                            newItem = new UCShopingCartItemTiling();
                            newItem.Height = this.fixItemHeight;
                        }
                        newItem.ShowKeyBorderEvent += delegate(object a, EventArgs b)
                        {
                            if (this.ShowKeyBorderEvent != null)
                            {
                                this.ShowKeyBorderEvent(a, b);
                            }
                        };
                        newItem.HideKeyBorderEvent += delegate(object a, EventArgs b)
                        {
                            if (this.HideKeyBorderEvent != null)
                            {
                                this.HideKeyBorderEvent(a, b);
                            }
                        };
                        newItem.IsShowCode = this.isShowCode;
                        newItem.IsShowOldPrice = this.isShowOldPrice;
                        newItem.IsCanModefyNum = this.isCanModefyNum;
                        newItem.Width = this.Width;
                        this.Controls.Add(newItem);
                        newItem.Dock = System.Windows.Forms.DockStyle.Top;
                        newItem.ItemClick += delegate(object a, EventArgs b)
                        {
                            this.SetSelectItem((UCShopingCartItemBase)a);
                        };
                        newItem.SourceChanged += this.ucItem_SourceChanged;
                        newItem.SetSource(list[i]);
                        if (firstItem == null)
                        {
                            firstItem = newItem;
                        }
                    }
                }
                // Controls[0], the bottom row, takes the pixels left over when the cart is exactly
                // full. With Height 455 in Line mode, the rows are 50 high, showCount is 9, and
                // the bottom row gets 455 - 8*50 = 55.
                if (firstItem != null && this.Source.Count == this.showCount)
                {
                    firstItem.Height = this.Height - (this.showCount - 1) * this.fixItemHeight;
                }
                this.ResumeLayout();
            }
            finally
            {
                ControlHelper.FreezeControl(this, false);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetSelectItem(UCShopingCartItemBase item)
        {
            if (item == null)
            {
                return;
            }
            if (!item.Visible)
            {
                return;
            }
            // Moves focus to the cart itself, presumably so that an item's input control no longer
            // keeps it.
            this.FindForm().ActiveControl = this;
            if (this.selectItem != null)
            {
                if (this.selectItem == item && !this.allowReselect)
                {
                    return;
                }
                this.selectItem.SetSelect(false);
            }
            this.selectItem = item;
            this.selectItem.SetSelect(true);
            if (this.ItemClick != null)
            {
                // ItemClick is raised with the item as sender and null event args.
                this.ItemClick(item, null);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ucItem_SourceChanged(object sender, System.EventArgs e)
        {
            bool removed = false;
            UCShopingCartItemBase uc = (UCShopingCartItemBase)sender;
            // A quantity of zero or less removes the entry. Every entry with the same Sort is
            // removed, so Sort acts as the entry's identity.
            if (uc.DataSource.Num <= 0m)
            {
                removed = true;
                this.Source.RemoveAll((ShopingCartItemEntity p) => p.Sort == uc.DataSource.Sort);
            }
            if (this.SourceChanged != null)
            {
                // Subscribers are notified before the reload, so they see Source after any
                // removal.
                this.SourceChanged(sender, e);
            }
            this.ReloadSource();
            if (removed)
            {
                // Items are reused in place, so after the reload the selected control may show the
                // next entry. Next then moves the selection one step down from it, unless it is
                // already the bottom row.
                this.Next();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetShowCount()
        {
            this.fixItemHeight = ((this.carType == ShopingCartType.Line) ? 50 : 90);
            // Example for Height 455 in tiling mode: 455/90 gives 5 rows with 5 pixels left, and
            // 5/5 adds 1, so each row becomes 91 high. When Height is under one row, showCount is
            // 0 and the division is skipped.
            this.showCount = this.Height / this.fixItemHeight;
            int num = this.Height % this.fixItemHeight;
            if (this.showCount > 0)
            {
                this.fixItemHeight += num / this.showCount;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Last()
        {
            // Selects Controls[i+1], the row drawn just above the current one. Nothing happens
            // when the selection is the top-most control or is not found. A hidden neighbour is
            // ignored by SetSelectItem.
            for (int i = 0; i < this.Controls.Count; i++)
            {
                if (this.Controls[i] == this.selectItem && i != this.Controls.Count - 1)
                {
                    this.SetSelectItem((UCShopingCartItemBase)this.Controls[i + 1]);
                    return;
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Next()
        {
            int i = 0;
            if (this.Controls.Count <= 0)
            {
                return;
            }
            // Selects Controls[i-1], the row drawn just below the current one. Nothing happens at
            // index 0 or when no item is selected.
            while (i < this.Controls.Count)
            {
                if (this.Controls[i] == this.selectItem)
                {
                    if (i == 0)
                    {
                        return;
                    }
                    this.SetSelectItem((UCShopingCartItemBase)this.Controls[i - 1]);
                    return;
                }
                else
                {
                    i++;
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void UCShopingCart_Resize(object sender, System.EventArgs e)
        {
            // Only the row sizes are recomputed here. Existing items keep their heights until
            // ReloadSource runs.
            this.SetShowCount();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
