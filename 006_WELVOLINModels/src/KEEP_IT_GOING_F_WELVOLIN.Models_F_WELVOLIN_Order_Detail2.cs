/*
 * Holds one order line as a SqlSugar entity whose setters feed the change tracking of BaseEntity
 * through SetValueCall, passing the property name and the value being replaced. Properties can be
 * assigned in any order, because each setter compares and reports only its own field before
 * storing.
 */
using System;
using SqlSugar;
namespace WELVOLIN.Models
{	
	/// <summary>
	/// Mapped by SqlSugar to table WELVOLIN_Order_Detail2. Every setter reports the field name and
	/// its old value to SetValueCall before storing the new one, and only when the value actually
	/// changes, so assigning the same value records nothing.
	/// </summary>
	[Serializable]
	[SugarTable("WELVOLIN_Order_Detail2")]
	public class WELVOLIN_Order_Detail2  : BaseEntity
	{
		private string _DetailID;
		private string _OrderID;
		private long _ItemSort;
		private string _GoodsId;
		private string _GoodsCode;
		private string _GoodsName;
		private string _GoodsUnit;
		private decimal _GoodsPrice;
		private decimal _VipPrice;
		private decimal _ActualPrice;
		private decimal _Discount;
		private decimal _SaleNum;
		private decimal _PromotionDiscount;
		private decimal _PromotionPrice;
		private string _Remark;
		/// <summary>
		/// _GoodsMoney is the only nullable amount; every other decimal starts at 0, so an unset
		/// price cannot be told apart from a real zero.
		/// </summary>
		private decimal? _GoodsMoney;
		/// <summary>
		/// DetailID is the only property marked as primary key, so SqlSugar identifies a row by it
		/// alone; the other properties carry no column attribute and map by their names.
		/// </summary>
		[SugarColumn(IsPrimaryKey=true)]
		public string DetailID
		{
			get{ return this._DetailID; }
			// Strings compare by value here, so an equal string in a separate instance is not
			// reported; the first assignment onto a new object reports null as the old value.
			set{ if(this._DetailID!=value){this.SetValueCall("DetailID",this._DetailID);} this._DetailID = value;}
		}
		public string OrderID
		{
			get{ return this._OrderID; }
			set{ if(this._OrderID!=value){this.SetValueCall("OrderID",this._OrderID);} this._OrderID = value;}
		}
		public long ItemSort
		{
			get{ return this._ItemSort; }
			// Changing ItemSort from 1 to 2 passes "ItemSort" and 1, the value before the change.
			set{ if(this._ItemSort!=value){this.SetValueCall("ItemSort",this._ItemSort);} this._ItemSort = value;}
		}
		public string GoodsId
		{
			get{ return this._GoodsId; }
			set{ if(this._GoodsId!=value){this.SetValueCall("GoodsId",this._GoodsId);} this._GoodsId = value;}
		}
		public string GoodsCode
		{
			get{ return this._GoodsCode; }
			set{ if(this._GoodsCode!=value){this.SetValueCall("GoodsCode",this._GoodsCode);} this._GoodsCode = value;}
		}
		public string GoodsName
		{
			get{ return this._GoodsName; }
			set{ if(this._GoodsName!=value){this.SetValueCall("GoodsName",this._GoodsName);} this._GoodsName = value;}
		}
		public string GoodsUnit
		{
			get{ return this._GoodsUnit; }
			set{ if(this._GoodsUnit!=value){this.SetValueCall("GoodsUnit",this._GoodsUnit);} this._GoodsUnit = value;}
		}
		public decimal GoodsPrice
		{
			get{ return this._GoodsPrice; }
			// Decimal equality ignores scale, so setting 1.00 over 1.0 reports nothing, yet the
			// stored value still takes the new scale.
			set{ if(this._GoodsPrice!=value){this.SetValueCall("GoodsPrice",this._GoodsPrice);} this._GoodsPrice = value;}
		}
		public decimal VipPrice
		{
			get{ return this._VipPrice; }
			set{ if(this._VipPrice!=value){this.SetValueCall("VipPrice",this._VipPrice);} this._VipPrice = value;}
		}
		public decimal ActualPrice
		{
			get{ return this._ActualPrice; }
			set{ if(this._ActualPrice!=value){this.SetValueCall("ActualPrice",this._ActualPrice);} this._ActualPrice = value;}
		}
		public decimal Discount
		{
			get{ return this._Discount; }
			set{ if(this._Discount!=value){this.SetValueCall("Discount",this._Discount);} this._Discount = value;}
		}
		public decimal SaleNum
		{
			get{ return this._SaleNum; }
			set{ if(this._SaleNum!=value){this.SetValueCall("SaleNum",this._SaleNum);} this._SaleNum = value;}
		}
		public decimal PromotionDiscount
		{
			get{ return this._PromotionDiscount; }
			set{ if(this._PromotionDiscount!=value){this.SetValueCall("PromotionDiscount",this._PromotionDiscount);} this._PromotionDiscount = value;}
		}
		public decimal PromotionPrice
		{
			get{ return this._PromotionPrice; }
			set{ if(this._PromotionPrice!=value){this.SetValueCall("PromotionPrice",this._PromotionPrice);} this._PromotionPrice = value;}
		}
		public string Remark
		{
			get{ return this._Remark; }
			set{ if(this._Remark!=value){this.SetValueCall("Remark",this._Remark);} this._Remark = value;}
		}
		public decimal? GoodsMoney
		{
			get{return this._GoodsMoney; }
			// Nullable comparison means null to 0 counts as a change and reports null, while null
			// to null reports nothing.
			set{ if(this._GoodsMoney!=value){this.SetValueCall("GoodsMoney",this._GoodsMoney);}  this._GoodsMoney = value; }
		}
	   
	}
}
