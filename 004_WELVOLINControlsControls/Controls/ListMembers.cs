using System;
using System.Windows.Forms;

namespace WELVOLIN.Controls.Controls
{
    public partial class OrderListEntity
    {
        /// <summary>The row's title: the order number.</summary>
        public string Title
        {
            get { return this.OrderNo; }
            set { this.OrderNo = value; }
        }
    }

    public partial class UCOrderList
    {
        /// <summary>The selected row (as SelectItem).</summary>
        public UCOrderListItem SelectedItem
        {
            get { return this.SelectItem; }
        }

        /// <summary>Height of the list area in pixels; the order screen divides it by the row height (96) to get the rows that fit.</summary>
        public int RowCount
        {
            get { return this.panMain.Height; }
        }
    }

    public partial class UCWOrderList
    {
        /// <summary>Raised by GetOrderByType with the page asked for; the owner loads that page into the list.</summary>
        public event EventHandler<int> PageRequested;

        /// <summary>The selected card (as SelectItem); its Tag is the order.</summary>
        public UCWOrderListItem SelectedItem
        {
            get { return this.SelectItem; }
        }

        /// <summary>Height of the shown cards, margins included.</summary>
        public int ScrollHeight
        {
            get
            {
                int height = this.Padding.Vertical;
                foreach (Control c in this.Controls)
                {
                    if (c.Visible) height += c.Height + c.Margin.Vertical;
                }
                return height;
            }
        }

        /// <summary>Asks the owner for a page of orders (PageRequested).</summary>
        public void GetOrderByType(int page)
        {
            if (this.PageRequested != null)
            {
                this.PageRequested(this, page);
            }
        }
    }
}
