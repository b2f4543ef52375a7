/*
 * Gives the cart line many alias properties and setter methods, each reading and writing one
 * stored member, so screens written with different field names all share the same values. Writing
 * through any alias changes what every alias of that member returns. A few members hold values of
 * their own and are linked to nothing else.
 */
using System;
using WELVOLIN.Utils;

namespace WELVOLIN.Controls.Controls
{
    /// <summary>
    /// The cart line under the other names its callers use. The selling screen, the online-order
    /// cart and the customer display fill the same line under different names; each name below
    /// reads and writes one of the line's values:
    /// code = GoodsCode, name = Name, quantity = Num, old (regular) price = Price1,
    /// current price = Price2, amount = Money, row number = Sort, goods record = DataSource,
    /// order-detail record = DataSourceExt.
    /// </summary>
    public partial class ShopingCartItemEntity
    {
        public string BarCode { get; set; }

        public string Spec { get; set; }

        public int TypeOfUsing { get; set; }

        /// <summary>
        /// Discount is stored as given; nothing on the line applies it to the amount.
        /// </summary>
        public decimal Discount { get; set; }

        /// <summary>ID of the order detail the line was loaded from.</summary>
        public object SourceData { get; set; }

        /// <summary>The order-detail record of the line.</summary>
        public object DataSourceExt { get; set; }

        /// <summary>
        /// nudNum, txtVipPrice, memberPrice and lastInPrice store their own values; nudNum is not
        /// tied to Num, unlike nudSaleNum.
        /// </summary>
        public string nudNum { get; set; }

        public string txtVipPrice { get; set; }

        public string memberPrice { get; set; }

        public int lastInPrice { get; set; }

        /// <summary>
        /// Stores any object as text through Convert.ToString, so 1024 becomes "1024" and null
        /// becomes an empty string; the getter returns that string, not the object that was set.
        /// </summary>
        public object GoodsId { get { return GoodsID; } set { GoodsID = Convert.ToString(value); } }
        public string ID { get { return GoodsID; } set { GoodsID = value; } }

        public string Code { get { return GoodsCode; } set { GoodsCode = value; } }
        public string goodsCode { get { return GoodsCode; } set { GoodsCode = value; } }
        public string txtGoodsNo { get { return GoodsCode; } set { GoodsCode = value; } }
        /// <summary>
        /// barcode (lower case) writes GoodsCode, while GoodBarcode below writes BarCode; the two
        /// are separate values.
        /// </summary>
        public string barcode { get { return GoodsCode; } set { GoodsCode = value; } }

        public string GoodsName { get { return Name; } set { Name = value; } }
        public string goodsName { get { return Name; } set { Name = value; } }
        public string txtGoodsName { get { return Name; } set { Name = value; } }

        public string GoodBarcode { get { return BarCode; } set { BarCode = value; } }

        public string txtSpec { get { return Spec; } set { Spec = value; } }

        public string txtUnit { get { return Unit; } set { Unit = value; } }
        public string unit { get { return Unit; } set { Unit = value; } }

        /// <summary>
        /// These names all share Num, so setting Weight also changes Quantity and decCount.
        /// </summary>
        public decimal Quantity { get { return Num; } set { Num = value; } }
        public decimal Weight { get { return Num; } set { Num = value; } }
        public decimal decCount { get { return Num; } set { Num = value; } }
        public decimal goodscount { get { return Num; } set { Num = value; } }
        public decimal CurrentQuantity { get { return Num; } set { Num = value; } }
        /// <summary>
        /// The string forms use decimal.ToString, which keeps the stored scale, so 2.50m reads back
        /// as "2.50"; writes go through the ToDecimal extension.
        /// </summary>
        public string Qty { get { return Num.ToString(); } set { Num = value.ToDecimal(); } }
        public string nudSaleNum { get { return Num.ToString(); } set { Num = value.ToDecimal(); } }

        /// <summary>
        /// CurUnitPrice and OriginalPrice both write Price1, whereas UnitPrice and the other price
        /// names below write Price2.
        /// </summary>
        public string CurUnitPrice { get { return Price1; } set { Price1 = value; } }
        public string OriginalPrice { get { return Price1; } set { Price1 = value; } }

        public string Price { get { return Price2; } set { Price2 = value; } }
        public string price { get { return Price2; } set { Price2 = value; } }
        public string UnitPrice { get { return Price2; } set { Price2 = value; } }
        public string txtPrice { get { return Price2; } set { Price2 = value; } }
        public string nudSalePrice { get { return Price2; } set { Price2 = value; } }

        /// <summary>
        /// The amount names pass through to Money as text; nothing here recomputes it from price
        /// and quantity.
        /// </summary>
        public string TotalPrice { get { return Money; } set { Money = value; } }
        public string txtTotalMoney { get { return Money; } set { Money = value; } }
        public string actualIncome { get { return Money; } set { Money = value; } }

        public int Index { get { return Sort; } set { Sort = value; } }
        public int ItemSort { get { return Sort; } set { Sort = value; } }
        public int SortNo { get { return Sort; } set { Sort = value; } }
        public int Number { get { return Sort; } set { Sort = value; } }

        /// <summary>
        /// All the goods-record names return the same object reference held in DataSource.
        /// </summary>
        public object Goods { get { return DataSource; } set { DataSource = value; } }
        public object GoodsObj { get { return DataSource; } set { DataSource = value; } }
        public object Print { get { return DataSource; } set { DataSource = value; } }
        public object Data { get { return DataSource; } set { DataSource = value; } }
        public object GoodsBase { get { return DataSource; } set { DataSource = value; } }

        /// <summary>
        /// Tag is an ordinary property of the line that shares its storage with OrderDetail.
        /// </summary>
        public object Tag { get { return DataSourceExt; } set { DataSourceExt = value; } }
        public object OrderDetail { get { return DataSourceExt; } set { DataSourceExt = value; } }

        /// <summary>
        /// The setter methods make the same assignment as the properties and can be passed where an
        /// Action of the value's type is expected.
        /// </summary>
        public void SetGoodsCode(string value) { GoodsCode = value; }
        public void SetGoodsName(string value) { Name = value; }
        public void SetBarCode(string value) { BarCode = value; }
        public void SetSpec(string value) { Spec = value; }
        public void SetNum(decimal value) { Num = value; }
        public void SetOldPrice(string value) { Price1 = value; }
        public void SetPrice(string value) { Price2 = value; }
        public void SetMoney(string value) { Money = value; }
    }
}
