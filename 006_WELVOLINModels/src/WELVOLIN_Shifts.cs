/*
 * Holds one shift record as a SqlSugar entity bound to the WELVOLIN_Shifts table, with ID as its
 * key. Every property wraps a private field, and its setter compares the new value with the
 * current one. Only when they differ does it pass the property name and the old value to
 * SetValueCall, inherited from BaseEntity, and then store the new value. Nothing here derives one
 * figure from another, so callers must fill the counts and amounts consistently themselves.
 */
using System;
using WELVOLIN.Utils;
using SqlSugar;

namespace WELVOLIN.Models
{
  ///<summary>
  ///班次记录
  ///</summary>
  [Serializable]
  [SugarTable("WELVOLIN_Shifts")]
  public class WELVOLIN_Shifts:BaseEntity
  {
      #region Model
	  /// <summary>
	  /// These backing fields are the entity's whole state. Runtime serialization enabled by
	  /// [Serializable] reads and writes the fields directly, so an object restored that way
	  /// bypasses the setters and never reaches SetValueCall.
	  /// </summary>
	  private string _ID;
	  private string _UserID;
	  private string _UserName;
	  /// <summary>
	  /// IsShifts and IsSaveCloud are int flags rather than bool, so any integer can be stored, and
	  /// this class gives no meaning to particular values.
	  /// </summary>
	  private int _IsShifts;
	  /// <summary>
	  /// The four time fields are plain strings, so any format check or ordering between them
	  /// happens outside this class. String inequality in the setters is ordinal, so going from
	  /// "9:00" to "09:00" counts as a change.
	  /// </summary>
	  private string _UserLoginTime;
	  private string _ShiftsTime;
	  private string _FirstOrderTime;
	  private string _LastOrderTime;
	  private decimal _InMoney;
	  private decimal _OutMoney;
	  private int _OrderCount;
	  private int _ReturnOrderCount;
	  private int _CashPayCount;
	  private int _OtherPayCount;
	  private int _DiscountCount;
	  private int _VipCount;
	  private decimal _SalesVolume;
	  private decimal _DiscountVolume;
	  private decimal _ReceivableMoney;
	  private decimal _ReturnSalesVolume;
	  private decimal _CashMoney;
	  private decimal _OtherMoney;
	  private decimal _VipMoney;
	  private decimal _ReturnMoney;
	  private int _PrintCount;
	  private int _IsSaveCloud;
	  private decimal? _StandbyMoney;
	  private decimal _ActualMoney;
	  private decimal _MianZhaoLing;
      /// <summary>
      /// ID
      /// </summary>
      [SugarColumn(IsPrimaryKey = true)]	
	  public string ID
	  {
		  // Only ID carries a SugarColumn attribute, which marks it as the primary key SqlSugar
		  // uses to find the row. The other properties fall back to SqlSugar's default name-based
		  // column mapping.
		  get{ return _ID; }
		  // The guard reads through the getter before writing, so assigning the value already held
		  // does nothing and does not call SetValueCall. SetValueCall runs before the assignment
		  // because only then does _ID still hold the previous value.
		  set{ if(ID != value){SetValueCall(nameof(ID), _ID); _ID=value; }}
	  }

      /// <summary>
      /// 操作员ID
      /// </summary>
      public string UserID
	  {
		  get{ return _UserID; }
		  set{ if(UserID != value){SetValueCall(nameof(UserID), _UserID); _UserID=value; }}
	  }

      /// <summary>
      /// 操作员姓名
      /// </summary>
      public string UserName
	  {
		  get{ return _UserName; }
		  set{ if(UserName != value){SetValueCall(nameof(UserName), _UserName); _UserName=value; }}
	  }

      /// <summary>
      /// 是否已交班
      /// </summary>
      public int IsShifts
	  {
		  get{ return _IsShifts; }
		  set{ if(IsShifts != value){SetValueCall(nameof(IsShifts), _IsShifts); _IsShifts=value; }}
	  }

      /// <summary>
      /// 员工登录时间
      /// </summary>
      public string UserLoginTime
	  {
		  get{ return _UserLoginTime; }
		  set{ if(UserLoginTime != value){SetValueCall(nameof(UserLoginTime), _UserLoginTime); _UserLoginTime=value; }}
	  }

      /// <summary>
      /// 交班时间
      /// </summary>
      public string ShiftsTime
	  {
		  get{ return _ShiftsTime; }
		  set{ if(ShiftsTime != value){SetValueCall(nameof(ShiftsTime), _ShiftsTime); _ShiftsTime=value; }}
	  }

      /// <summary>
      /// 第一单时间
      /// </summary>
      public string FirstOrderTime
	  {
		  get{ return _FirstOrderTime; }
		  set{ if(FirstOrderTime != value){SetValueCall(nameof(FirstOrderTime), _FirstOrderTime); _FirstOrderTime=value; }}
	  }

      /// <summary>
      /// 最后一单时间
      /// </summary>
      public string LastOrderTime
	  {
		  get{ return _LastOrderTime; }
		  set{ if(LastOrderTime != value){SetValueCall(nameof(LastOrderTime), _LastOrderTime); _LastOrderTime=value; }}
	  }

      /// <summary>
      /// 备用金
      /// </summary>
      public decimal InMoney
	  {
		  get{ return _InMoney; }
		  // Decimal comparison ignores scale. For example, with 100.0m stored, assigning 100.00m
		  // compares equal, so the field keeps 100.0m and SetValueCall is not called.
		  set{ if(InMoney != value){SetValueCall(nameof(InMoney), _InMoney); _InMoney=value; }}
	  }

      /// <summary>
      /// 缴款额
      /// </summary>
      public decimal OutMoney
	  {
		  get{ return _OutMoney; }
		  set{ if(OutMoney != value){SetValueCall(nameof(OutMoney), _OutMoney); _OutMoney=value; }}
	  }

      /// <summary>
      /// 接单量
      /// </summary>
      public int OrderCount
	  {
		  get{ return _OrderCount; }
		  // Counts are plain ints with no range check, so a negative count, or one smaller than
		  // ReturnOrderCount, is stored as given.
		  set{ if(OrderCount != value){SetValueCall(nameof(OrderCount), _OrderCount); _OrderCount=value; }}
	  }

      /// <summary>
      /// 退单量
      /// </summary>
      public int ReturnOrderCount
	  {
		  get{ return _ReturnOrderCount; }
		  set{ if(ReturnOrderCount != value){SetValueCall(nameof(ReturnOrderCount), _ReturnOrderCount); _ReturnOrderCount=value; }}
	  }

      /// <summary>
      /// 现金付款单量
      /// </summary>
      public int CashPayCount
	  {
		  get{ return _CashPayCount; }
		  set{ if(CashPayCount != value){SetValueCall(nameof(CashPayCount), _CashPayCount); _CashPayCount=value; }}
	  }

      /// <summary>
      /// 其它付款单量
      /// </summary>
      public int OtherPayCount
	  {
		  get{ return _OtherPayCount; }
		  set{ if(OtherPayCount != value){SetValueCall(nameof(OtherPayCount), _OtherPayCount); _OtherPayCount=value; }}
	  }

      /// <summary>
      /// 打折订单量
      /// </summary>
      public int DiscountCount
	  {
		  get{ return _DiscountCount; }
		  set{ if(DiscountCount != value){SetValueCall(nameof(DiscountCount), _DiscountCount); _DiscountCount=value; }}
	  }

      /// <summary>
      /// 会员订单量
      /// </summary>
      public int VipCount
	  {
		  get{ return _VipCount; }
		  set{ if(VipCount != value){SetValueCall(nameof(VipCount), _VipCount); _VipCount=value; }}
	  }

      /// <summary>
      /// 销售额
      /// </summary>
      public decimal SalesVolume
	  {
		  get{ return _SalesVolume; }
		  // Setting SalesVolume does not touch DiscountVolume or ReceivableMoney, because each
		  // total is stored on its own.
		  set{ if(SalesVolume != value){SetValueCall(nameof(SalesVolume), _SalesVolume); _SalesVolume=value; }}
	  }

      /// <summary>
      /// 折扣额
      /// </summary>
      public decimal DiscountVolume
	  {
		  get{ return _DiscountVolume; }
		  set{ if(DiscountVolume != value){SetValueCall(nameof(DiscountVolume), _DiscountVolume); _DiscountVolume=value; }}
	  }

      /// <summary>
      /// 应收额
      /// </summary>
      public decimal ReceivableMoney
	  {
		  get{ return _ReceivableMoney; }
		  set{ if(ReceivableMoney != value){SetValueCall(nameof(ReceivableMoney), _ReceivableMoney); _ReceivableMoney=value; }}
	  }

      /// <summary>
      /// 退单销售额
      /// </summary>
      public decimal ReturnSalesVolume
	  {
		  get{ return _ReturnSalesVolume; }
		  set{ if(ReturnSalesVolume != value){SetValueCall(nameof(ReturnSalesVolume), _ReturnSalesVolume); _ReturnSalesVolume=value; }}
	  }

      /// <summary>
      /// 现金收入额
      /// </summary>
      public decimal CashMoney
	  {
		  get{ return _CashMoney; }
		  set{ if(CashMoney != value){SetValueCall(nameof(CashMoney), _CashMoney); _CashMoney=value; }}
	  }

      /// <summary>
      /// 其它收入额
      /// </summary>
      public decimal OtherMoney
	  {
		  get{ return _OtherMoney; }
		  set{ if(OtherMoney != value){SetValueCall(nameof(OtherMoney), _OtherMoney); _OtherMoney=value; }}
	  }

      /// <summary>
      /// 会员消费额
      /// </summary>
      public decimal VipMoney
	  {
		  get{ return _VipMoney; }
		  set{ if(VipMoney != value){SetValueCall(nameof(VipMoney), _VipMoney); _VipMoney=value; }}
	  }

      /// <summary>
      /// 退单付款额
      /// </summary>
      public decimal ReturnMoney
	  {
		  get{ return _ReturnMoney; }
		  set{ if(ReturnMoney != value){SetValueCall(nameof(ReturnMoney), _ReturnMoney); _ReturnMoney=value; }}
	  }

      /// <summary>
      /// 打印张数
      /// </summary>
      public int PrintCount
	  {
		  get{ return _PrintCount; }
		  // PrintCount++ goes through the getter and then this setter with a different value, so
		  // each increment reaches SetValueCall.
		  set{ if(PrintCount != value){SetValueCall(nameof(PrintCount), _PrintCount); _PrintCount=value; }}
	  }

      /// <summary>
      /// 是否已经保存到云端
      /// </summary>
      public int IsSaveCloud
	  {
		  get{ return _IsSaveCloud; }
		  set{ if(IsSaveCloud != value){SetValueCall(nameof(IsSaveCloud), _IsSaveCloud); _IsSaveCloud=value; }}
	  }

      /// <summary>
      /// 备用字段
      /// </summary>
      public decimal? StandbyMoney
	  {
		  get{ return _StandbyMoney; }
		  // The comparison is lifted over the nullable type. Going from null to 0 is a change and
		  // passes null as the old value, while null to null is not a change.
		  set{ if(StandbyMoney != value){SetValueCall(nameof(StandbyMoney), _StandbyMoney); _StandbyMoney=value; }}
	  }

      /// <summary>
      /// 实收金额
      /// </summary>
      public decimal ActualMoney
	  {
		  get{ return _ActualMoney; }
		  set{ if(ActualMoney != value){SetValueCall(nameof(ActualMoney), _ActualMoney); _ActualMoney=value; }}
	  }

      /// <summary>
      /// 免找零
      /// </summary>
      public decimal MianZhaoLing
	  {
		  get{ return _MianZhaoLing; }
		  // A new column follows this same shape: a private field, plus a property whose setter
		  // calls SetValueCall with nameof the property and the old field value before assigning.
		  set{ if(MianZhaoLing != value){SetValueCall(nameof(MianZhaoLing), _MianZhaoLing); _MianZhaoLing=value; }}
	  }
	   
      #endregion 模型
  }
}
