/*
 * Defines a SqlSugar entity mapped to the WELVOLIN_Order_PayList table, holding one payment record
 * of an order: its amounts, payer, POS and channel fields. Every property setter compares the
 * incoming value with its backing field. Only when they differ does it call the inherited
 * SetValueCall, passing the property's own string code and the previous value, and then it stores
 * the new value. Assigning a property its current value therefore never reaches SetValueCall.
 */
using SqlSugar;
using System;

namespace WELVOLIN.Models {
    /// <summary>
    /// 订单支付方式信息表 数据表实体
    /// </summary>
    [Serializable]
    [SugarTable("WELVOLIN_Order_PayList")]
    public class WELVOLIN_Order_PayList : BaseEntity {
        #region Property

        /// <summary>
        /// OrderPayId is the only column marked as primary key, so SqlSugar uses it to find the row
        /// when updating or deleting this entity.
        /// </summary>
        private long _OrderPayId;
        /// <summary>
        /// 主键
        /// </summary>
        [SugarColumn(IsPrimaryKey =true)]
        public long OrderPayId { get { return _OrderPayId; } set { if (_OrderPayId != value) SetValueCall("105", _OrderPayId); _OrderPayId = value; } }

        /// <summary>
        /// The string != operator compares by value, so replacing null with an empty string counts
        /// as a change and triggers SetValueCall, while assigning an equal string does not.
        /// </summary>
        private string _OrderID;
        /// <summary>
        /// 订单
        /// </summary>
        public string OrderID { get { return _OrderID; } set { if (_OrderID != value) SetValueCall("106", _OrderID); _OrderID = value; } }

        /// <summary>
        /// PayType and PayTypeName are separate fields, and setting one never updates the other, so
        /// callers must keep the code and its name consistent themselves.
        /// </summary>
        private int _PayType;
        /// <summary>
        /// 支付方式
        /// </summary>
        public int PayType { get { return _PayType; } set { if (_PayType != value) SetValueCall("107", _PayType); _PayType = value; } }

        private string _PayTypeName;
        /// <summary>
        /// 付款方式名称
        /// </summary>
        public string PayTypeName { get { return _PayTypeName; } set { if (_PayTypeName != value) SetValueCall("108", _PayTypeName); _PayTypeName = value; } }

        /// <summary>
        /// Decimal equality ignores scale, so changing ShouldMoney from 10.0 to 10.00 is not
        /// treated as a change and skips SetValueCall.
        /// </summary>
        private decimal _ShouldMoney;
        /// <summary>
        /// 应付金额
        /// </summary>
        public decimal ShouldMoney { get { return _ShouldMoney; } set { if (_ShouldMoney != value) SetValueCall("109", _ShouldMoney); _ShouldMoney = value; } }

        private decimal _ActualMoney;
        /// <summary>
        /// 实付金额
        /// </summary>
        public decimal ActualMoney { get { return _ActualMoney; } set { if (_ActualMoney != value) SetValueCall("110", _ActualMoney); _ActualMoney = value; } }

        private decimal _GiveChange;
        /// <summary>
        /// 找零
        /// </summary>
        public decimal GiveChange { get { return _GiveChange; } set { if (_GiveChange != value) SetValueCall("111", _GiveChange); _GiveChange = value; } }

        private string _PayUserID;
        /// <summary>
        /// 付款人编号
        /// </summary>
        public string PayUserID { get { return _PayUserID; } set { if (_PayUserID != value) SetValueCall("112", _PayUserID); _PayUserID = value; } }

        private string _PayUserName;
        /// <summary>
        /// 支付人
        /// </summary>
        public string PayUserName { get { return _PayUserName; } set { if (_PayUserName != value) SetValueCall("113", _PayUserName); _PayUserName = value; } }

        /// <summary>
        /// PayDate is held as a plain string, so nothing here parses or checks the date format on
        /// assignment.
        /// </summary>
        private string _PayDate;
        /// <summary>
        /// 支付时间
        /// </summary>
        public string PayDate { get { return _PayDate; } set { if (_PayDate != value) SetValueCall("114", _PayDate); _PayDate = value; } }

        private string _POSID;
        /// <summary>
        /// POS编号
        /// </summary>
        public string POSID { get { return _POSID; } set { if (_POSID != value) SetValueCall("115", _POSID); _POSID = value; } }

        private int _IsVer;
        /// <summary>
        /// 核定标志
        /// </summary>
        public int IsVer { get { return _IsVer; } set { if (_IsVer != value) SetValueCall("116", _IsVer); _IsVer = value; } }

        private string _PlatformID;
        /// <summary>
        /// 平台编号
        /// </summary>
        public string PlatformID { get { return _PlatformID; } set { if (_PlatformID != value) SetValueCall("117", _PlatformID); _PlatformID = value; } }

        private string _PayChannel;
        /// <summary>
        /// 支付渠道编号
        /// </summary>
        public string PayChannel { get { return _PayChannel; } set { if (_PayChannel != value) SetValueCall("118", _PayChannel); _PayChannel = value; } }
        #endregion
    }
}
