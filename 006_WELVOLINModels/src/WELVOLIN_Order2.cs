/*
 * Defines a SqlSugar entity mapped to the table WELVOLIN_Order2, holding one order's amounts,
 * payment channel, member details, state flags and creation and cloud-save fields, keyed by
 * OrderID. Every mapped property uses the same setter pattern: when the incoming value differs
 * from the stored one, it passes the property name and the old value to SetValueCall, inherited
 * from BaseEntity, and then stores the new value. The detail lines are held in a plain list that
 * SqlSugar ignores and that does not report changes.
 */
using System;
using System.Collections.Generic;
using SqlSugar;
namespace WELVOLIN.Models
{
    /// <summary>
    ///订单缓存表(WELVOLIN_Order)实体类
    /// </summary>
    [Serializable, SqlSugar.SugarTable("WELVOLIN_Order2")]
    public class WELVOLIN_Order2:BaseEntity
    {

		/// <summary>
		///订单号
		/// </summary>
		private string _OrderID;
		/// <summary>
		/// OrderID is the only property marked as the primary key, so SqlSugar's key-based updates
		/// and deletes locate the row by this string.
		/// </summary>
		[SqlSugar.SugarColumn(IsPrimaryKey = true)]
        public string OrderID
        {
			get { return _OrderID; }
			set
			{
				// Strings compare by content here, so assigning an equal string held in a
				// different instance does not reach SetValueCall. A change from null to any
				// string, including an empty one, does.
				if (this._OrderID!=value){
				    // The old value is passed, so this call must come before the assignment below;
				    // swapping them would pass the new value instead.
				    SetValueCall("OrderID", this._OrderID);

				}
				// Assignment happens whether or not the value changed, so the field always ends up
				// holding exactly what the caller set.
				this._OrderID = value;
			}
		}

		/// <summary>
		///支付方式
		/// </summary>
		private int _MoneyChannel;
        public int MoneyChannel
        {
			get { return _MoneyChannel; }
			set
			{
				if (this._MoneyChannel!=value){
				    SetValueCall("MoneyChannel", this._MoneyChannel);

				}
				this._MoneyChannel = value;
			}
		}

		/// <summary>
		///订单总金额(商品总金额)
		/// </summary>
		private decimal _OrderMoney;
        public decimal OrderMoney
        {
			get { return _OrderMoney; }
			set
			{
				// Decimal inequality compares numeric value and ignores scale. For example, if the
				// field holds 1.0 and 1.00 is assigned, no SetValueCall is made, but the field is
				// still overwritten and now carries the scale of 1.00.
				if (this._OrderMoney!=value){
				    SetValueCall("OrderMoney", this._OrderMoney);

				}
				this._OrderMoney = value;
			}
		}

		/// <summary>
		///订单优惠金额
		/// </summary>
		private decimal _OrderMoneyDpay;
        public decimal OrderMoneyDpay
        {
			get { return _OrderMoneyDpay; }
			set
			{
				if (this._OrderMoneyDpay!=value){
				    SetValueCall("OrderMoneyDpay", this._OrderMoneyDpay);

				}
				this._OrderMoneyDpay = value;
			}
		}

		/// <summary>
		///应收金额
		/// </summary>
		private decimal _ReceivableMoney;
        public decimal ReceivableMoney
        {
			get { return _ReceivableMoney; }
			set
			{
				if (this._ReceivableMoney!=value){
				    SetValueCall("ReceivableMoney", this._ReceivableMoney);

				}
				this._ReceivableMoney = value;
			}
		}

		/// <summary>
		///支付时间
		/// </summary>
		private string _Pay_Date;
        /// <summary>
        /// The date and time fields in this class (Pay_Date, LastOptionDate, CreateTime,
        /// SaveCloudTime) are plain strings. Their change checks therefore compare text, and no
        /// date parsing or validation happens in the setter.
        /// </summary>
        public string Pay_Date
        {
			get { return _Pay_Date; }
			set
			{
				if (this._Pay_Date!=value){
				    SetValueCall("Pay_Date", this._Pay_Date);

				}
				this._Pay_Date = value;
			}
		}

		/// <summary>
		///订单备注
		/// </summary>
		private string _OrderRemark;
        public string OrderRemark
        {
			get { return _OrderRemark; }
			set
			{
				if (this._OrderRemark!=value){
				    SetValueCall("OrderRemark", this._OrderRemark);

				}
				this._OrderRemark = value;
			}
		}

		/// <summary>
		///订单归属人
		/// </summary>
		private string _Owner;
        public string Owner
        {
			get { return _Owner; }
			set
			{
				if (this._Owner!=value){
				    SetValueCall("Owner", this._Owner);

				}
				this._Owner = value;
			}
		}

		/// <summary>
		///是否会员订单
		/// </summary>
		private int _IsVip;
        /// <summary>
        /// IsVip, like OrderState, IsSaveCloud, IsFinish and IsReturnOrder, is an int with no range
        /// check, so any integer is stored and reported as a change.
        /// </summary>
        public int IsVip
        {
			get { return _IsVip; }
			set
			{
				if (this._IsVip!=value){
				    SetValueCall("IsVip", this._IsVip);

				}
				this._IsVip = value;
			}
		}

		/// <summary>
		///会员卡号
		/// </summary>
		private string _VipCard;
        public string VipCard
        {
			get { return _VipCard; }
			set
			{
				if (this._VipCard!=value){
				    SetValueCall("VipCard", this._VipCard);

				}
				this._VipCard = value;
			}
		}

		/// <summary>
		///会员手机号
		/// </summary>
		private string _VipPhone;
        public string VipPhone
        {
			get { return _VipPhone; }
			set
			{
				if (this._VipPhone!=value){
				    SetValueCall("VipPhone", this._VipPhone);

				}
				this._VipPhone = value;
			}
		}

		/// <summary>
		///会员卡折扣
		/// </summary>
		private decimal? _VipDiscount;
        /// <summary>
        /// VipDiscount is nullable, so the column can hold no discount at all, which is distinct
        /// from a discount of zero.
        /// </summary>
        public decimal? VipDiscount
        {
			get { return _VipDiscount; }
			set
			{
				// Lifted comparison on decimal? treats null against any number as unequal, so
				// setting null over 0 reports a change, while null over null does not.
				if (this._VipDiscount!=value){
				    SetValueCall("VipDiscount", this._VipDiscount);

				}
				this._VipDiscount = value;
			}
		}

		/// <summary>
		///实收金额
		/// </summary>
		private decimal _ActualMoney;
        public decimal ActualMoney
        {
			get { return _ActualMoney; }
			set
			{
				if (this._ActualMoney!=value){
				    SetValueCall("ActualMoney", this._ActualMoney);

				}
				this._ActualMoney = value;
			}
		}

		/// <summary>
		///找零
		/// </summary>
		private decimal _GiveChange;
        public decimal GiveChange
        {
			get { return _GiveChange; }
			set
			{
				if (this._GiveChange!=value){
				    SetValueCall("GiveChange", this._GiveChange);

				}
				this._GiveChange = value;
			}
		}

		/// <summary>
		///订单状态
		/// </summary>
		private int _OrderState;
        public int OrderState
        {
			get { return _OrderState; }
			set
			{
				if (this._OrderState!=value){
				    SetValueCall("OrderState", this._OrderState);

				}
				this._OrderState = value;
			}
		}

		/// <summary>
		///是否已经保存到云端
		/// </summary>
		private int _IsSaveCloud;
        public int IsSaveCloud
        {
			get { return _IsSaveCloud; }
			set
			{
				if (this._IsSaveCloud!=value){
				    SetValueCall("IsSaveCloud", this._IsSaveCloud);

				}
				this._IsSaveCloud = value;
			}
		}

		/// <summary>
		///最后操作日期
		/// </summary>
		private string _LastOptionDate;
        public string LastOptionDate
        {
			get { return _LastOptionDate; }
			set
			{
				if (this._LastOptionDate!=value){
				    SetValueCall("LastOptionDate", this._LastOptionDate);

				}
				this._LastOptionDate = value;
			}
		}

		/// <summary>
		///商品数量
		/// </summary>
		private decimal _GoodCount;
        public decimal GoodCount
        {
			get { return _GoodCount; }
			set
			{
				if (this._GoodCount!=value){
				    SetValueCall("GoodCount", this._GoodCount);

				}
				this._GoodCount = value;
			}
		}

		/// <summary>
		///实付金额
		/// </summary>
		private decimal? _OrderActual;
        /// <summary>
        /// OrderActual is nullable, unlike the non-nullable ActualMoney and ReceivableMoney. A new
        /// instance therefore starts with null here and 0 in those two fields.
        /// </summary>
        public decimal? OrderActual
        {
			get { return _OrderActual; }
			set
			{
				if (this._OrderActual!=value){
				    SetValueCall("OrderActual", this._OrderActual);

				}
				this._OrderActual = value;
			}
		}

		/// <summary>
		///冲销备注
		/// </summary>
		private string _ReverseRemark;
        public string ReverseRemark
        {
			get { return _ReverseRemark; }
			set
			{
				if (this._ReverseRemark!=value){
				    SetValueCall("ReverseRemark", this._ReverseRemark);

				}
				this._ReverseRemark = value;
			}
		}

		/// <summary>
		///订单创建时间
		/// </summary>
		private string _CreateTime;
        public string CreateTime
        {
			get { return _CreateTime; }
			set
			{
				if (this._CreateTime!=value){
				    SetValueCall("CreateTime", this._CreateTime);

				}
				this._CreateTime = value;
			}
		}

		/// <summary>
		///订单创建人ID
		/// </summary>
		private string _CreateUserID;
        public string CreateUserID
        {
			get { return _CreateUserID; }
			set
			{
				if (this._CreateUserID!=value){
				    SetValueCall("CreateUserID", this._CreateUserID);

				}
				this._CreateUserID = value;
			}
		}

		/// <summary>
		///订单创建人名称
		/// </summary>
		private string _CreateUserName;
        public string CreateUserName
        {
			get { return _CreateUserName; }
			set
			{
				if (this._CreateUserName!=value){
				    SetValueCall("CreateUserName", this._CreateUserName);

				}
				this._CreateUserName = value;
			}
		}

		/// <summary>
		///保存云端时间
		/// </summary>
		private string _SaveCloudTime;
        public string SaveCloudTime
        {
			get { return _SaveCloudTime; }
			set
			{
				if (this._SaveCloudTime!=value){
				    SetValueCall("SaveCloudTime", this._SaveCloudTime);

				}
				this._SaveCloudTime = value;
			}
		}

		/// <summary>
		///订单是否完成
		/// </summary>
		private int _IsFinish;
        public int IsFinish
        {
			get { return _IsFinish; }
			set
			{
				if (this._IsFinish!=value){
				    SetValueCall("IsFinish", this._IsFinish);

				}
				this._IsFinish = value;
			}
		}

		/// <summary>
		///是否的退货订单
		/// </summary>
		private int _IsReturnOrder;
        public int IsReturnOrder
        {
			get { return _IsReturnOrder; }
			set
			{
				if (this._IsReturnOrder!=value){
				    SetValueCall("IsReturnOrder", this._IsReturnOrder);

				}
				this._IsReturnOrder = value;
			}
		}

		/// <summary>
		///退货来源订单
		/// </summary>
		private string _ReturnSourceOrder;
        public string ReturnSourceOrder
        {
			get { return _ReturnSourceOrder; }
			set
			{
				if (this._ReturnSourceOrder!=value){
				    SetValueCall("ReturnSourceOrder", this._ReturnSourceOrder);

				}
				this._ReturnSourceOrder = value;
			}
		}


		 /// <summary>
		 /// The backing list starts as null until assigned. Code that reads LstDetails before
		 /// setting it must allow for null.
		 /// </summary>
		 List<WELVOLIN_Order_Detail2> lstDetails;
        /// <summary>
        /// IsIgnore keeps SqlSugar from mapping this property to a column, so the details are
        /// neither written nor filled by queries on this table and must be loaded and saved
        /// separately.
        /// </summary>
        [SqlSugar.SugarColumn(IsIgnore = true)]
        public List<WELVOLIN_Order_Detail2> LstDetails
        {
            get
            {
                return lstDetails;
            }

            // The list is stored by reference without a SetValueCall, so replacing it, or adding
            // and removing items, is not reported the way changes to the mapped properties are.
            set
            {
                lstDetails = value;
            }
        }
		
   }

}
