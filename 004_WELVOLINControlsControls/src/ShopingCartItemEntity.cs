/*
 * Holds one shopping-cart line as plain properties, each reading and writing its own backing field
 * with no checks, and is marked serializable so runtime serialization can persist or copy the
 * whole item.
 */
using System;

namespace WELVOLIN.Controls.Controls
{
    [Serializable]
    public partial class ShopingCartItemEntity
    {
        private string __goodsID;
        public string GoodsID
        {
            get => __goodsID;
            set => __goodsID = value;
        }

        private string __goodsCode;
        public string GoodsCode
        {
            get => __goodsCode;
            set => __goodsCode = value;
        }

        private int __sort;
        public int Sort
        {
            get => __sort;
            set => __sort = value;
        }

        private string __name;
        public string Name
        {
            get => __name;
            set => __name = value;
        }

        private string __unit;
        public string Unit
        {
            get => __unit;
            set => __unit = value;
        }

        /// <summary>
        /// Prices are kept as text, so nothing here parses or validates them; Money is set on its
        /// own and is not computed from these and Num.
        /// </summary>
        private string __price1;
        public string Price1
        {
            get => __price1;
            set => __price1 = value;
        }

        private string __price2;
        public string Price2
        {
            get => __price2;
            set => __price2 = value;
        }

        private string __money;
        public string Money
        {
            get => __money;
            set => __money = value;
        }

        /// <summary>
        /// Num is decimal, so a fractional quantity such as 1.5 is kept exactly.
        /// </summary>
        private decimal __num;
        public decimal Num
        {
            get => __num;
            set => __num = value;
        }

        /// <summary>
        /// Under runtime serialization, any object stored here must itself be serializable, or
        /// serializing the item fails.
        /// </summary>
        private object __dataSource;
        public object DataSource
        {
            get => __dataSource;
            set => __dataSource = value;
        }
    }
}
