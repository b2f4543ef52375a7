/*
 * Defines an order record that SqlSugar maps to the WELVOLIN_Order table, with OrderID as its
 * primary key, holding money amounts, member details, state flags, cloud-upload markers and return
 * links in private fields behind public properties. Each setter compares the incoming value with
 * its field and calls SetValueCall from BaseEntity only when they differ, so assigning an
 * unchanged value makes no call. The detail, payment and parent or refund order properties are
 * marked IsIgnore, so SqlSugar's mapping for this table neither fills nor writes them. No property
 * computes another; every amount and flag is set independently.
 */
using System;
using System.Collections.Generic;
using SqlSugar;
using WELVOLIN.Utils;
namespace WELVOLIN.Models
{
    ///<summary>
    ///订单表
    ///</summary>
    [Serializable]
    [SugarTable("WELVOLIN_Order")]
    public class WELVOLIN_Order : BaseEntity
    {
        /// <summary>
        /// With [Serializable], .NET binary serialization works on fields rather than properties,
        /// so renaming or retyping a backing field changes the serialized shape even when the
        /// public property stays the same.
        /// </summary>
        private string _OrderID;
        private int _MoneyChannel;
        /// <summary>
        /// Amounts are decimal rather than double, so sums stay exact in base ten: 0.1m + 0.2m
        /// equals 0.3m, while the same sum in double does not.
        /// </summary>
        private decimal _OrderMoney;
        private decimal _OrderMoneyDpay;
        private decimal _ReceivableMoney;
        /// <summary>
        /// Dates and times here are plain strings; the class does no parsing or format checking, so
        /// sorting or comparing them depends entirely on the text callers store.
        /// </summary>
        private string _Pay_Date;
        private string _OrderRemark;
        private string _Owner;
        /// <summary>
        /// The int flags accept any int with no range check, and a new instance starts every one of
        /// them at 0.
        /// </summary>
        private int _IsVip;
        private string _VipCard;
        private string _VipPhone;
        /// <summary>
        /// Only VipDiscount and OrderActual are nullable, so for these two, null is a separate
        /// state from 0 and is their default.
        /// </summary>
        private decimal? _VipDiscount;
        /// <summary>
        /// None of the amounts is derived from another here: for example, GiveChange is not
        /// computed from ActualMoney and ReceivableMoney, so callers must set each one themselves.
        /// </summary>
        private decimal _ActualMoney;
        private decimal _GiveChange;
        private int _OrderState;
        private int _IsSaveCloud;
        private string _LastOptionDate;
        /// <summary>
        /// GoodCount is decimal, so the quantity can be fractional, such as 1.5, not just a whole
        /// number.
        /// </summary>
        private decimal _GoodCount;
        /// <summary>
        /// 实收金额
        ///</summary>
        private decimal? _OrderActual;
        private string _ReverseRemark;
        /// <summary>
        /// 创建时间
        ///</summary>
        private string _CreateTime;
        /// <summary>
        /// 操作员id
        ///</summary>
        private string _CreateUserID;
        /// <summary>
        /// 操作员名称
        ///</summary>
        private string _CreateUserName;
        /// <summary>
        /// 保存到云端的时间
        ///</summary>
        private string _SaveCloudTime;
        /// <summary>
        /// 订单是否完成
        ///</summary>
        private int _IsFinish;
        /// <summary>
        /// IsReturnOrder and ReturnSourceOrder are not tied together: ReturnSourceOrder can hold a
        /// value while IsReturnOrder is still 0.
        /// </summary>
        private int _IsReturnOrder;
        private string _ReturnSourceOrder;
        /// <summary>
        /// OrderID
        ///</summary>
        [SugarColumn(IsPrimaryKey = true)]
        public string OrderID
        {
            get { return _OrderID; }
            set
            {
                // String != compares contents, so assigning an equal string held in a different
                // instance skips the update; null and a zero-length string compare unequal, so
                // changing one to the other does trigger SetValueCall.
                if (_OrderID != value)
                {
                    _OrderID = value;
                    // The property name is passed as a literal, so it must be kept in step by hand
                    // if the property is renamed.
                    SetValueCall("OrderID", _OrderID);
                }
            }
        }
        /// <summary>
        /// MoneyChannel
        ///</summary>
        public int MoneyChannel
        {
            get { return _MoneyChannel; }
            set
            {
                // Re-assigning the current int, for example setting MoneyChannel to the value it
                // already holds, leaves the field untouched and makes no SetValueCall.
                if (this._MoneyChannel != value)
                {
                    this._MoneyChannel = value;
                    SetValueCall("MoneyChannel", _MoneyChannel);
                }
            }
        }
        /// <summary>
        /// OrderMoney
        ///</summary>
        public decimal OrderMoney
        {
            get { return _OrderMoney; }
            set
            {
                // Decimal equality ignores trailing zeros: with 12.5 stored, assigning 12.50
                // compares equal, so neither the field (and its stored scale) nor SetValueCall
                // changes.
                if (this._OrderMoney != value)
                {
                    this._OrderMoney = value;
                    SetValueCall("OrderMoney", _OrderMoney);
                }
            }
        }
        /// <summary>
        /// OrderMoneyDpay
        ///</summary>
        public decimal OrderMoneyDpay
        {
            get { return _OrderMoneyDpay; }
            set
            {
                if (this._OrderMoneyDpay != value)
                {
                    this._OrderMoneyDpay = value;
                    SetValueCall("OrderMoneyDpay", _OrderMoneyDpay);
                }
            }
        }
        /// <summary>
        /// ReceivableMoney
        ///</summary>
        public decimal ReceivableMoney
        {
            get { return _ReceivableMoney; }
            set
            {
                if (this._ReceivableMoney != value)
                {
                    this._ReceivableMoney = value;
                    SetValueCall("ReceivableMoney", _ReceivableMoney);
                }
            }
        }
        /// <summary>
        /// Pay_Date
        ///</summary>
        public string Pay_Date
        {
            get { return _Pay_Date; }
            set
            {
                if (this._Pay_Date != value)
                {
                    this._Pay_Date = value;
                    SetValueCall("Pay_Date", _Pay_Date);
                }
            }
        }
        /// <summary>
        /// OrderRemark
        ///</summary>
        public string OrderRemark
        {
            get { return _OrderRemark; }
            set
            {
                if (this._OrderRemark != value)
                {
                    this._OrderRemark = value;
                    SetValueCall("OrderRemark", _OrderRemark);
                }
            }
        }
        /// <summary>
        /// 支付宝、抖音银行卡类型订单-商户二维码号
        ///</summary>
        public string Owner
        {
            get { return _Owner; }
            set
            {
                // Owner is stored as given; nothing here checks it against MoneyChannel or any
                // other payment field.
                if (this._Owner != value)
                {
                    this._Owner = value;
                    SetValueCall("Owner", _Owner);
                }
            }
        }
        /// <summary>
        /// 是否会员
        ///</summary>
        public int IsVip
        {
            get { return _IsVip; }
            set
            {
                // Setting IsVip neither clears nor requires VipCard, VipPhone or VipDiscount; each
                // member field is stored and reported on its own.
                if (_IsVip != value)
                {
                    _IsVip = value;
                    SetValueCall("IsVip", _IsVip);
                }
            }
        }
        /// <summary>
        /// 会员卡号
        ///</summary>
        public string VipCard
        {
            get { return _VipCard; }
            set
            {
                if (this._VipCard != value)
                {
                    this._VipCard = value;
                    SetValueCall("VipCard", _VipCard);
                }
            }
        }
        /// <summary>
        /// 会员手机号
        ///</summary>
        public string VipPhone
        {
            get { return _VipPhone; }
            set
            {
                if (this._VipPhone != value)
                {
                    this._VipPhone = value;
                    SetValueCall("VipPhone", _VipPhone);
                }
            }
        }
        /// <summary>
        /// 会员折扣
        ///</summary>
        public decimal? VipDiscount
        {
            get { return _VipDiscount; }
            set
            {
                // This is a lifted decimal? comparison: null against any number counts as a
                // change, two nulls count as equal, and 0.9 against 0.90 counts as equal.
                if (_VipDiscount != value)
                {
                    SetValueCall("VipDiscount", _VipDiscount);
                }
                _VipDiscount = value;
            }
        }
        /// <summary>
        /// ActualMoney
        ///</summary>
        public decimal ActualMoney
        {
            get { return _ActualMoney; }
            set
            {
                if (this._ActualMoney != value)
                {
                    this._ActualMoney = value;
                    SetValueCall("ActualMoney", _ActualMoney);
                }
            }
        }
        /// <summary>
        /// 找零
        ///</summary>
        public decimal GiveChange
        {
            get { return _GiveChange; }
            set
            {
                if (this._GiveChange != value)
                {
                    this._GiveChange = value;
                    SetValueCall("GiveChange", _GiveChange);
                }
            }
        }
        /// <summary>
        /// 订单状态
        ///</summary>
        public int OrderState
        {
            get { return _OrderState; }
            set
            {
                // Any int passes the guard, so an OrderState value outside the states other code
                // expects is stored without complaint.
                if (_OrderState != value)
                {
                    _OrderState = value;
                    SetValueCall("OrderState", _OrderState);
                }
            }
        }
        /// <summary>
        /// 是否已上传记录到云端
        ///</summary>
        public int IsSaveCloud
        {
            get { return _IsSaveCloud; }
            set
            {
                // IsSaveCloud and SaveCloudTime are separate fields; setting the flag does not
                // stamp SaveCloudTime, and setting SaveCloudTime does not set the flag.
                if (_IsSaveCloud != value)
                {
                    _IsSaveCloud = value;
                    SetValueCall("IsSaveCloud", _IsSaveCloud);
                }
            }
        }
        /// <summary>
        /// 最后退货日期
        ///</summary>
        public string LastOptionDate
        {
            get { return _LastOptionDate; }
            set
            {
                // LastOptionDate is compared as text, so two strings for the same moment written
                // differently, with or without seconds, count as a change.
                if (this._LastOptionDate != value)
                {
                    this._LastOptionDate = value;
                    SetValueCall("LastOptionDate", _LastOptionDate);
                }
            }
        }
        /// <summary>
        /// 本单一共采购数量
        ///</summary>
        public decimal GoodCount
        {
            get { return _GoodCount; }
            set
            {
                if (this._GoodCount != value)
                {
                    this._GoodCount = value;
                    SetValueCall("GoodCount", _GoodCount);
                }
            }
        }
        /// <summary>
        /// 实收金额
        ///</summary>
        public decimal? OrderActual
        {
            get { return _OrderActual; }
            set
            {
                // Uses the same nullable comparison as VipDiscount, so moving OrderActual from
                // null to 0 counts as a change even though the amount is zero.
                if (_OrderActual != value)
                {
                    SetValueCall("OrderActual", _OrderActual);
                }
                _OrderActual = value;
            }
        }
        /// <summary>
        /// 反结账备注信息
        ///</summary>
        public string ReverseRemark
        {
            get { return _ReverseRemark; }
            set
            {
                if (this._ReverseRemark != value)
                {
                    this._ReverseRemark = value;
                    SetValueCall("ReverseRemark", _ReverseRemark);
                }
            }
        }
        /// <summary>
        /// 创建时间
        ///</summary>
        public string CreateTime
        {
            get { return _CreateTime; }
            set
            {
                // CreateTime is only ever set from outside; the class never stamps it, so a new
                // instance has it as null until a caller assigns it.
                if (_CreateTime != value)
                {
                    _CreateTime = value;
                    SetValueCall("CreateTime", _CreateTime);
                }
            }
        }
        /// <summary>
        /// 操作员id
        ///</summary>
        public string CreateUserID
        {
            get { return _CreateUserID; }
            set
            {
                if (this._CreateUserID != value)
                {
                    this._CreateUserID = value;
                    SetValueCall("CreateUserID", _CreateUserID);
                }
            }
        }
        /// <summary>
        /// 操作员名称
        ///</summary>
        public string CreateUserName
        {
            get { return _CreateUserName; }
            set
            {
                if (this._CreateUserName != value)
                {
                    this._CreateUserName = value;
                    SetValueCall("CreateUserName", _CreateUserName);
                }
            }
        }
        /// <summary>
        /// 保存到云端的时间
        ///</summary>
        public string SaveCloudTime
        {
            get { return _SaveCloudTime; }
            set
            {
                if (this._SaveCloudTime != value)
                {
                    this._SaveCloudTime = value;
                    SetValueCall("SaveCloudTime", _SaveCloudTime);
                }
            }
        }
        /// <summary>
        /// 订单是否完成
        ///</summary>
        public int IsFinish
        {
            get { return _IsFinish; }
            set
            {
                // Like the other flags, IsFinish has no link to OrderState; marking an order
                // finished does not change its state value, and the reverse holds too.
                if (_IsFinish != value)
                {
                    _IsFinish = value;
                    SetValueCall("IsFinish", _IsFinish);
                }
            }
        }
        /// <summary>
        /// 是否退货
        ///</summary>
        public int IsReturnOrder
        {
            get { return _IsReturnOrder; }
            set
            {
                if (this._IsReturnOrder != value)
                {
                    this._IsReturnOrder = value;
                    SetValueCall("IsReturnOrder", _IsReturnOrder);
                }
            }
        }
        /// <summary>
        /// 原始订单号
        ///</summary>
        public string ReturnSourceOrder
        {
            get { return _ReturnSourceOrder; }
            set
            {
                // ReturnSourceOrder is a stored string column, while ParentOrder is an ignored
                // object reference; setting one never updates the other, so callers must keep the
                // ID and the reference in agreement.
                if (this._ReturnSourceOrder != value)
                {
                    this._ReturnSourceOrder = value;
                    SetValueCall("ReturnSourceOrder", _ReturnSourceOrder);
                }
            }
        }
        /// <summary>
        /// 订单详情列表
        ///</summary>
        [SugarColumn(IsIgnore = true)]
        public List<WELVOLIN_Order_Detail> LstDetails { get; set; } = new List<WELVOLIN_Order_Detail>();
        /// <summary>
        /// 支付明细列表
        ///</summary>
        [SugarColumn(IsIgnore = true)]
        public List<WELVOLIN_Order_PayList> LstPays { get; set; } = new List<WELVOLIN_Order_PayList>();
        /// <summary>
        /// 退单所属的原订单
        ///</summary>
        [SugarColumn(IsIgnore = true)]
        public WELVOLIN_Order ParentOrder { get; set; }
        /// <summary>
        /// 原订单对应退单
        ///</summary>
        [SugarColumn(IsIgnore = true)]
        public WELVOLIN_Order RefundOrder { get; set; }
    }
}
