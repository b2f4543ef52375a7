/*
 * Holds one order record as a flat set of values with no behavior of its own: each public property
 * reads or writes exactly one private field, with no validation, conversion or change
 * notification. Whatever a caller or deserializer assigns is exactly what later readers get back.
 * Money amounts are decimal, times are kept as raw strings, and a nested list carries the order's
 * goods lines as API_WOrderGoods items. Several numeric fields are nullable so an absent value
 * stays distinct from zero, while the plain int and decimal fields fall back to zero.
 */
namespace WELVOLIN.POS.Helpers
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// A new instance starts with every string, the goods list and each nullable field set to null,
    /// and every plain int or decimal set to 0, because nothing is set in a constructor or
    /// initializer; consumers must cope with those defaults.
    /// </summary>
    public class API_WOrderData
    {

        /// <summary>
        /// Amounts use decimal, so base-10 sums stay exact: 0.10 plus 0.20 gives exactly 0.30, not
        /// a binary floating-point approximation.
        /// </summary>
        private decimal _orderMoney;

        /// <summary>
        /// Times are stored as text, so no parsing or format check happens here; an empty or
        /// malformed value passes through unchanged, and any ordering or time arithmetic needs the
        /// caller to parse it first.
        /// </summary>
        private string _payTime;

        /// <summary>
        /// Null here means no value was assigned, which is different from 0; reading .Value while
        /// it is null throws InvalidOperationException, so check HasValue or use
        /// GetValueOrDefault().
        /// </summary>
        private System.Nullable<int> _refundStatus;

        /// <summary>
        /// The list is never created by this class and stays null until assigned, so enumerating
        /// goods on a fresh instance throws NullReferenceException.
        /// </summary>
        private System.Collections.Generic.List<API_WOrderGoods> _goods;

        private string _remark;

        private int _source;

        private string _ownerId;

        private int _type;

        private string _addressId;

        private decimal _runMoney;

        private string _pickupTime;

        private decimal _payMoney;

        private string _province;

        /// <summary>
        /// With lifted operators, adding a null nullable decimal yields null. For example, payMoney
        /// 10 plus ticketMoney null gives null rather than 10; GetValueOrDefault() treats a missing
        /// amount as 0.
        /// </summary>
        private System.Nullable<decimal> _ticketMoney;

        private string _id;

        private string _pickupNo;

        private string _orderNo;

        /// <summary>
        /// An int rather than a bool, and no range is enforced, so any integer is stored as given.
        /// </summary>
        private int _isDelete;

        private string _refundReason;

        private string _refundTime;

        private System.Nullable<decimal> _diffMoney;

        private string _diffPayTime;

        private System.Nullable<decimal> _refundTotalMoney;

        /// <summary>
        /// Because this is a plain int, an unset version reads as 0 and cannot be told apart from
        /// an explicit 0.
        /// </summary>
        private int _version;

        private string _diffPic;

        private decimal _moneyChannel;

        private System.Nullable<int> _diffStatus;

        private System.Nullable<int> _isDefault;

        private string _createTime;

        private string _phone;

        private string _creater;

        private string _name;

        private string _diffNo;

        private string _detail;

        private string _settlementer;

        private int _status;

        private string _canceler;

        private string _cancelTime;

        public decimal orderMoney
        {
            get
            {
                return _orderMoney;
            }
            set
            {
                _orderMoney = value;
            }
        }

        public string payTime
        {
            get
            {
                return _payTime;
            }
            set
            {
                _payTime = value;
            }
        }

        public System.Nullable<int> refundStatus
        {
            get
            {
                return _refundStatus;
            }
            set
            {
                _refundStatus = value;
            }
        }

        /// <summary>
        /// The getter hands out the stored list reference and the setter keeps the caller's
        /// reference without copying. Adding or removing items through either side therefore
        /// changes this order's goods; assign a new List to detach them.
        /// </summary>
        public System.Collections.Generic.List<API_WOrderGoods> goods
        {
            get
            {
                return _goods;
            }
            set
            {
                _goods = value;
            }
        }

        public string remark
        {
            get
            {
                return _remark;
            }
            set
            {
                _remark = value;
            }
        }

        public int source
        {
            get
            {
                return _source;
            }
            set
            {
                _source = value;
            }
        }

        public string ownerId
        {
            get
            {
                return _ownerId;
            }
            set
            {
                _ownerId = value;
            }
        }

        public int type
        {
            get
            {
                return _type;
            }
            set
            {
                _type = value;
            }
        }

        public string addressId
        {
            get
            {
                return _addressId;
            }
            set
            {
                _addressId = value;
            }
        }

        public decimal runMoney
        {
            get
            {
                return _runMoney;
            }
            set
            {
                _runMoney = value;
            }
        }
  
        public string pickupTime
        {
            get
            {
                return _pickupTime;
            }
            set
            {
                _pickupTime = value;
            }
        }

        public decimal payMoney
        {
            get
            {
                return _payMoney;
            }
            set
            {
                _payMoney = value;
            }
        }

        public string province
        {
            get
            {
                return _province;
            }
            set
            {
                _province = value;
            }
        }

        public System.Nullable<decimal> ticketMoney
        {
            get
            {
                return _ticketMoney;
            }
            set
            {
                _ticketMoney = value;
            }
        }

        public string id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        public string pickupNo
        {
            get
            {
                return _pickupNo;
            }
            set
            {
                _pickupNo = value;
            }
        }

        public string orderNo
        {
            get
            {
                return _orderNo;
            }
            set
            {
                _orderNo = value;
            }
        }

        public int isDelete
        {
            get
            {
                return _isDelete;
            }
            set
            {
                _isDelete = value;
            }
        }

        public string refundReason
        {
            get
            {
                return _refundReason;
            }
            set
            {
                _refundReason = value;
            }
        }

        public string refundTime
        {
            get
            {
                return _refundTime;
            }
            set
            {
                _refundTime = value;
            }
        }

        /// <summary>
        /// Lifted comparisons on a null value return false, so diffMoney &gt; 0 and diffMoney &lt;=
        /// 0 are both false when nothing is set.
        /// </summary>
        public System.Nullable<decimal> diffMoney
        {
            get
            {
                return _diffMoney;
            }
            set
            {
                _diffMoney = value;
            }
        }

        public string diffPayTime
        {
            get
            {
                return _diffPayTime;
            }
            set
            {
                _diffPayTime = value;
            }
        }

        /// <summary>
        /// As with the other nullable amounts, refundTotalMoney &gt; 0 is false when it is null, so
        /// a missing total never counts as positive.
        /// </summary>
        public System.Nullable<decimal> refundTotalMoney
        {
            get
            {
                return _refundTotalMoney;
            }
            set
            {
                _refundTotalMoney = value;
            }
        }

        public int version
        {
            get
            {
                return _version;
            }
            set
            {
                _version = value;
            }
        }

        public string diffPic
        {
            get
            {
                return _diffPic;
            }
            set
            {
                _diffPic = value;
            }
        }

        public decimal moneyChannel
        {
            get
            {
                return _moneyChannel;
            }
            set
            {
                _moneyChannel = value;
            }
        }

        public System.Nullable<int> diffStatus
        {
            get
            {
                return _diffStatus;
            }
            set
            {
                _diffStatus = value;
            }
        }

        /// <summary>
        /// This is nullable, unlike isDelete, so three states are possible: null, 0 and any other
        /// integer.
        /// </summary>
        public System.Nullable<int> isDefault
        {
            get
            {
                return _isDefault;
            }
            set
            {
                _isDefault = value;
            }
        }

        public string createTime
        {
            get
            {
                return _createTime;
            }
            set
            {
                _createTime = value;
            }
        }

        public string phone
        {
            get
            {
                return _phone;
            }
            set
            {
                _phone = value;
            }
        }

        public string creater
        {
            get
            {
                return _creater;
            }
            set
            {
                _creater = value;
            }
        }

        public string name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        public string diffNo
        {
            get
            {
                return _diffNo;
            }
            set
            {
                _diffNo = value;
            }
        }

        public string detail
        {
            get
            {
                return _detail;
            }
            set
            {
                _detail = value;
            }
        }

        public string settlementer
        {
            get
            {
                return _settlementer;
            }
            set
            {
                _settlementer = value;
            }
        }

        /// <summary>
        /// Any int is stored unchecked; this class defines no meaning for particular values, and an
        /// unset status reads as 0.
        /// </summary>
        public int status
        {
            get
            {
                return _status;
            }
            set
            {
                _status = value;
            }
        }

        public string canceler
        {
            get
            {
                return _canceler;
            }
            set
            {
                _canceler = value;
            }
        }

        /// <summary>
        /// An unset time is null rather than empty, so string.IsNullOrEmpty covers both the unset
        /// and the blank case for cancelTime and the other time fields.
        /// </summary>
        public string cancelTime
        {
            get
            {
                return _cancelTime;
            }
            set
            {
                _cancelTime = value;
            }
        }
    }
}
