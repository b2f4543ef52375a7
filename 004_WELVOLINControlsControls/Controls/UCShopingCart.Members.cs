using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using WELVOLIN.Models;
using WELVOLIN.Utils;

namespace WELVOLIN.Controls.Controls
{
    /// <summary>
    /// The cart's list calls: add, change, remove and clear lines, and the totals. A line is found
    /// by its OrderDetailGUID. Each call redraws the rows from Source.
    /// </summary>
    public partial class UCShopingCart
    {
        [Category("自定义")]
        public object CurrCountDown { get; set; }

        [Category("自定义")]
        public object DynamicMsg { get; set; }

        [Category("自定义")]
        public string FormatModel { get; set; }

        [Category("自定义")]
        public object LastOrder { get; set; }

        [Category("自定义")]
        public int ShopingCartHeight { get; set; }

        [Category("自定义")]
        public int ShopingCartWidth { get; set; }

        [Category("自定义")]
        public bool IsAutoSelectFirst { get; set; }

        [Category("自定义")]
        public bool IsShowCheckBox { get; set; }

        [Category("自定义")]
        public bool IsShowHead { get; set; }

        [Category("自定义")]
        public UCPagerControl Pager { get; set; }

        /// <summary>How many rows fit (as ShowCount).</summary>
        [Browsable(false)]
        public int MaxCount
        {
            get { return this.showCount; }
        }

        /// <summary>One page of rows (as ShowCount).</summary>
        [Browsable(false)]
        public int PageSize
        {
            get { return this.showCount; }
        }

        /// <summary>The selected row.</summary>
        [Browsable(false)]
        public UCShopingCartItemBase SelectRow
        {
            get { return this.selectItem; }
        }

        [Browsable(false)]
        public IEnumerable<UCShopingCartItemBase> ItemControls
        {
            get { return this.Controls.OfType<UCShopingCartItemBase>().ToList(); }
        }

        [Browsable(false)]
        public IList<BaseEntity> ItemsSource
        {
            get { return this.source == null ? new List<BaseEntity>() : this.source.Cast<BaseEntity>().ToList(); }
        }

        /// <summary>Sum of the lines' amounts (Money).</summary>
        [Browsable(false)]
        public decimal TotalAmount
        {
            get { return this.source == null ? 0m : this.source.Sum(p => p.Money.ToDecimal()); }
        }

        /// <summary>Sum of the lines' quantities, whole.</summary>
        [Browsable(false)]
        public int Num
        {
            get { return this.source == null ? 0 : (int)this.source.Sum(p => p.Num); }
        }

        /// <summary>Adds a line (a ShopingCartItemEntity) at the end; a line without a row number gets the next one.</summary>
        public void Add(BaseEntity item)
        {
            ShopingCartItemEntity entity = (ShopingCartItemEntity)item;
            if (this.source == null)
            {
                this.source = new List<ShopingCartItemEntity>();
            }
            if (entity.Sort == 0)
            {
                entity.Sort = this.source.Count + 1;
            }
            this.source.Add(entity);
            this.ReloadSource();
        }

        /// <summary>Empties the cart.</summary>
        public void ClearItems(string msg = null)
        {
            if (this.source != null)
            {
                this.source.Clear();
            }
            this.selectItem = null;
            this.ReloadSource();
        }

        public void RemoveItemSouce(int orderDetailGUID)
        {
            if (this.source == null)
            {
                return;
            }
            this.source.RemoveAll(p => p.OrderDetailGUID == orderDetailGUID);
            this.ReloadSource();
        }

        /// <summary>The shown row of the line with this key, or null.</summary>
        public UCShopingCartItemBase GetShopingCartItemBase(int orderDetailGUID)
        {
            if (this.source == null)
            {
                return null;
            }
            // Surplus rows are hidden but keep their old line, so only lines still in Source count.
            return this.ItemControls.FirstOrDefault(p => p.DataSource != null && p.DataSource.OrderDetailGUID == orderDetailGUID && this.source.Contains(p.DataSource));
        }

        /// <summary>Sets the quantity of the line with this key; its amount follows, at the current price (the old price if the current one is below 0).</summary>
        public void SetChanged(int orderDetailGUID, decimal num)
        {
            if (this.source == null)
            {
                return;
            }
            foreach (ShopingCartItemEntity entity in this.source.Where(p => p.OrderDetailGUID == orderDetailGUID))
            {
                decimal price = entity.Price2.ToDecimal();
                if (price < 0)
                {
                    price = entity.Price1.ToDecimal();
                }
                entity.Num = num;
                entity.Money = (num * price).ToString("0.00");
            }
            this.ReloadSource();
        }

        /// <summary>Works out how many rows fit and shows the lines.</summary>
        public void InitItems()
        {
            this.SetShowCount();
            this.ReloadSource();
        }

        /// <summary>Drops the row controls (for a new cart type), works out the rows again and shows the lines.</summary>
        public void Reset()
        {
            this.Controls.Clear();
            this.selectItem = null;
            this.SetShowCount();
            this.ReloadSource();
        }

        /// <summary>Makes the cart the active control of its form.</summary>
        public void SetShopingCartFocus()
        {
            System.Windows.Forms.Form form = this.FindForm();
            if (form != null)
            {
                form.ActiveControl = this;
            }
        }
    }
}
