using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace WELVOLIN.Controls.Controls
{
    /// <summary>
    /// The cart's list calls: add and clear lines. Each call redraws the rows from Source.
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

        /// <summary>Adds a line (a ShopingCartItemEntity) at the end; a line without a row number gets the next one.</summary>
        public void Add(ShopingCartItemEntity entity)
        {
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
