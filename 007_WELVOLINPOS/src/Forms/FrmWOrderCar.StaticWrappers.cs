/*
 * Thin static helpers that run one step each of the order-car form's work: wiring event handlers,
 * reading and writing control text, string and decimal arithmetic, and moving data between goods,
 * cart items, orders, order details and pay lists. Most of them take object arguments, cast them
 * to a concrete type and perform a single member access, call or operator. A wrong argument type
 * throws InvalidCastException, and a null target throws NullReferenceException once a member is
 * used. Getters for goods fields sit beside setters for the matching cart item fields, and cart
 * item getters sit beside order detail setters. NoInlining keeps each helper a separate call that
 * the JIT will not fold into its caller.
 */
using WELVOLIN.Models;
using WELVOLIN.Utils;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using WELVOLIN.Common.Business;
using WELVOLIN.POS.Forms;
using System.Data.Odbc;
using System.Security.Cryptography;
using WELVOLIN.Controls.Forms;
using WELVOLIN.Common.Sys;
using WELVOLIN.Controls;
using WELVOLIN.Controls.Controls;
using WELVOLIN.POS.Helpers;
using WELVOLIN.Utils.ID;
using Message = System.Windows.Forms.Message;

namespace WELVOLIN.POS.Forms
{
	public partial class FrmWOrderCar : FrmTemp1
	{
		/// <summary>
		/// Writes the cart item's Num onto the order detail stored in its DataSource, so that
		/// detail's SaleNum follows the cart item's quantity. DataSource must hold a
		/// WELVOLIN_Order_Detail; any other type throws InvalidCastException, and a null DataSource
		/// throws on the assignment.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void ff(ShopingCartItemEntity p)
		{
			WELVOLIN_Order_Detail welvolin_Order_Detail = (WELVOLIN_Order_Detail)p.DataSource;
			welvolin_Order_Detail.SaleNum = p.Num;
		}

		/// <summary>
		/// Constant predicate that ignores all state and always returns true; the next helper is
		/// its counterpart and always returns false.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL()
		{
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL()
		{
		}

		/// <summary>
		/// Uses += to subscribe, so calling it twice with the same handler makes that handler run
		/// twice for each key press.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object a, object b)
		{
			((Control)a).KeyDown += (KeyEventHandler)b;
		}

		/// <summary>
		/// Same pattern as the KeyDown helper, but subscribes to TextChanged; bac below sets Text,
		/// and a change made there raises this event.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void azy(object a, object b)
		{
			((Control)a).TextChanged += (EventHandler)b;
		}

		/// <summary>
		/// Hooks the form's HotKeyDown event, which has its own delegate type on FrmBase, so b must
		/// be a FrmBase.HotKeyEventHandler and not a plain EventHandler.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void azz(object a, object b)
		{
			((FrmBase)a).HotKeyDown += (FrmBase.HotKeyEventHandler)b;
		}

		/// <summary>
		/// baa and bab hook the pager's left and right clicks; both events share the PageClickEvent
		/// delegate type.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void baa(object a, object b)
		{
			((UCPagerControl)a).LeftClick += (UCPagerControl.PageClickEvent)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void bab(object a, object b)
		{
			((UCPagerControl)a).RightClick += (UCPagerControl.PageClickEvent)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static decimal axh(object a)
		{
			return ((WOrderEntity)a).Money;
		}

		/// <summary>
		/// Hands the int to KX0HrYNeb on that nested member and returns its result unchanged as
		/// object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(int a)
		{
			return GNLMOCJGBDCGBMDKABJLMLFNKDHCIPNFPHFN.KDCBGDCBCAPMLPPKAJEJHDAMKOBGHJMHFHOJ.KX0HrYNeb(a);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void bac(object a, object b)
		{
			((Control)a).Text = (string)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool axi(object a)
		{
			return ((Control)a).Visible;
		}

		/// <summary>
		/// Looks up a hot key action through the shared helper; both arguments must be strings or
		/// null, because the casts reject any other type.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object bad(object a, object b)
		{
			return WELVOLIN.POS.Helpers.Common.GetHotKeyAction((string)a, (string)b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool axj(object a)
		{
			return string.IsNullOrEmpty((string)a);
		}

		/// <summary>
		/// BeginInvoke queues the delegate on the control's UI thread and returns an IAsyncResult
		/// right away without waiting. No arguments are passed, so the delegate must take none, and
		/// the control's handle must already exist.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object bae(object a, object b)
		{
			return ((Control)a).BeginInvoke((Delegate)b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object axk(object a)
		{
			return ((Control)a).Text;
		}

		/// <summary>
		/// Compares by string value, so two separate string objects with the same characters give
		/// true; null equals null, and null never equals "".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool baf(object a, object b)
		{
			return (string)a == (string)b;
		}

		/// <summary>
		/// Casts to TextBoxBase, so only text box controls are accepted; a plain Control throws
		/// InvalidCastException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void axl(object a)
		{
			((TextBoxBase)a).Clear();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Keys axm(object a)
		{
			return ((KeyEventArgs)a).KeyCode;
		}

		/// <summary>
		/// Returns the shared SystemParas instance as object; axn then reads its BalanceCodeType
		/// through that reference.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object awv()
		{
			return SystemParas.Instance;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object axn(object a)
		{
			return ((SystemParas)a).BalanceCodeType;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int axo(object a)
		{
			return ((string)a).Length;
		}

		/// <summary>
		/// Substring(b, c) takes c characters starting at index b: "12345" with 1 and 3 gives
		/// "234". If b plus c goes past the length, it throws ArgumentOutOfRangeException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object a, int b, int c)
		{
			return ((string)a).Substring(b, c);
		}

		/// <summary>
		/// The cast names the exact generic type ExcuteResultMsg&lt;WELVOLIN_Goods&gt;, so a result
		/// built for any other entity type is rejected.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static ResultCode axp(object a)
		{
			return ((ExcuteResultMsg<WELVOLIN_Goods>)a).Code;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object axq(object a)
		{
			return ((WELVOLIN_Goods)a).ID;
		}

		/// <summary>
		/// The goods getters above return object, and these cart item setters cast to string. Goods
		/// ID, Code, Measurement_unit and Name therefore have to hold strings or null by the time
		/// they are copied.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void bag(object a, object b)
		{
			((ShopingCartItemEntity)a).GoodsID = (string)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object axr(object a)
		{
			return ((WELVOLIN_Goods)a).Code;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void bah(object a, object b)
		{
			((ShopingCartItemEntity)a).GoodsCode = (string)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object axs(object a)
		{
			return ((WELVOLIN_Goods)a).Measurement_unit;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void bai(object a, object b)
		{
			((ShopingCartItemEntity)a).Unit = (string)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object axt(object a)
		{
			return ((WELVOLIN_Goods)a).Name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void baj(object a, object b)
		{
			((ShopingCartItemEntity)a).Name = (string)b;
		}

		/// <summary>
		/// Price1 and Price2 are stored on the cart item as text, while the order detail price
		/// setters below take decimal, so a conversion such as axy has to come in between.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void bak(object a, object b)
		{
			((ShopingCartItemEntity)a).Price1 = (string)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int axu(object a)
		{
			return ((WELVOLIN_Goods)a).Is_promotion;
		}

		/// <summary>
		/// Promotion_endtime comes back as object and is turned into a DateTime by Ext.ToDate in
		/// axw, then compared with aww's DateTime.Now.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object axv(object a)
		{
			return ((WELVOLIN_Goods)a).Promotion_endtime;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DateTime axw(object a)
		{
			return Ext.ToDate(a);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DateTime aww()
		{
			return DateTime.Now;
		}

		/// <summary>
		/// True when the first time is at or after the second. With an end time first and
		/// DateTime.Now second, an end time one hour ahead gives true and one an hour ago gives
		/// false, so the argument order decides the meaning.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(DateTime a, DateTime b)
		{
			return a >= b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void bal(object a, object b)
		{
			((ShopingCartItemEntity)a).Price2 = (string)b;
		}

		/// <summary>
		/// Casts to List&lt;object&gt; exactly; because generic lists are invariant, a
		/// List&lt;ShopingCartItemEntity&gt; fails here and must go through ayt instead.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int axx(object a)
		{
			return ((List<object>)a).Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object a, int b)
		{
			((ShopingCartItemEntity)a).Sort = b;
		}

		/// <summary>
		/// Stores the source object untyped; ff and aym later read it back, and ff requires it to
		/// be a WELVOLIN_Order_Detail.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void bam(object a, object b)
		{
			((ShopingCartItemEntity)a).DataSource = b;
		}

		/// <summary>
		/// Inserts c before index b: "1234" with 2 and "." gives "12.34". An index past the
		/// string's length throws ArgumentOutOfRangeException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object a, int b, object c)
		{
			return ((string)a).Insert(b, (string)c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static decimal axy(object a)
		{
			return Ext.ToDecimal(a);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ban(object a, object b)
		{
			((ShopingCartItemEntity)a).Money = (string)b;
		}

		/// <summary>
		/// Decimal equality compares numeric value and ignores scale, so 1.0m equals 1.00m.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(decimal a, decimal b)
		{
			return a == b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object a, decimal b)
		{
			((ShopingCartItemEntity)a).Num = b;
		}

		/// <summary>
		/// Decimal division: 10 and 4 give 2.5; a zero divisor throws DivideByZeroException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static decimal bcp(decimal a, decimal b)
		{
			return a / b;
		}

		/// <summary>
		/// Decimal multiplication: 2.5 times 4 gives 10.0. A product beyond decimal's range throws
		/// OverflowException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static decimal bcq(decimal a, decimal b)
		{
			return a * b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static decimal axz(object a)
		{
			return ((ShopingCartItemEntity)a).Num;
		}

		/// <summary>
		/// Concatenates three strings in order; a null part adds nothing, so "A", null and "B" give
		/// "AB".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object a, object b, object c)
		{
			return (string)a + (string)b + (string)c;
		}

		/// <summary>
		/// Sets the DBOperationType marker on any BaseEntity, which includes the order types used
		/// in this file.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object a, DBOperationType b)
		{
			((BaseEntity)a).Identify = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object aya(object a)
		{
			return ((WOrderEntity)a).OrderNO;
		}

		/// <summary>
		/// The order header helpers from here read OrderNO and OrderTime from WOrderEntity,
		/// UserPhone and UseName from the logged-in WELVOLIN_UserInfo, and set the order's OrderID,
		/// CreateUserID, CreateUserName and CreateTime. Each of those setters casts its value to
		/// string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void bao(object a, object b)
		{
			((WELVOLIN_Order)a).OrderID = (string)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object awx()
		{
			return WELVOLIN.POS.Helpers.Common.LoginUser;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ayb(object a)
		{
			return ((WELVOLIN_UserInfo)a).UserPhone;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void bap(object a, object b)
		{
			((WELVOLIN_Order)a).CreateUserID = (string)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ayc(object a)
		{
			return ((WELVOLIN_UserInfo)a).UseName;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void baq(object a, object b)
		{
			((WELVOLIN_Order)a).CreateUserName = (string)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ayd(object a)
		{
			return ((WOrderEntity)a).OrderTime;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void bar(object a, object b)
		{
			((WELVOLIN_Order)a).CreateTime = (string)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void bcv(object a, decimal b)
		{
			((WELVOLIN_Order)a).ActualMoney = b;
		}

		/// <summary>
		/// Sets ActualMoney on a pay list row, which is a separate type from the order whose
		/// ActualMoney bcv sets.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void bcw(object a, decimal b)
		{
			((WELVOLIN_Order_PayList)a).ActualMoney = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void bas(object a, object b)
		{
			((WELVOLIN_Order_PayList)a).PayTypeName = (string)b;
		}

		/// <summary>
		/// IdWorker is used as a single shared instance, and aye draws the next id from it as a
		/// long. DetailID's setter takes a string, so the number has to be turned into text before
		/// bat.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object awy()
		{
			return IdWorker.Instance;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static long aye(object a)
		{
			return ((IdWorker)a).nextId();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void bat(object a, object b)
		{
			((WELVOLIN_Order_Detail)a).DetailID = (string)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ayf(object a)
		{
			return ((WELVOLIN_Order)a).OrderID;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void bau(object a, object b)
		{
			((WELVOLIN_Order_Detail)a).OrderID = (string)b;
		}

		/// <summary>
		/// ItemSort takes a long, while the cart item's Sort set above is an int.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object a, long b)
		{
			((WELVOLIN_Order_Detail)a).ItemSort = b;
		}

		/// <summary>
		/// The cart item getters from here pair with order detail setters: GoodsCode to GoodsCode,
		/// GoodsID to GoodsId, Name to GoodsName and Unit to GoodsUnit.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ayg(object a)
		{
			return ((ShopingCartItemEntity)a).GoodsCode;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void bav(object a, object b)
		{
			((WELVOLIN_Order_Detail)a).GoodsCode = (string)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ayh(object a)
		{
			return ((ShopingCartItemEntity)a).GoodsID;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void baw(object a, object b)
		{
			((WELVOLIN_Order_Detail)a).GoodsId = (string)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ayi(object a)
		{
			return ((ShopingCartItemEntity)a).Name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void bax(object a, object b)
		{
			((WELVOLIN_Order_Detail)a).GoodsName = (string)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ayj(object a)
		{
			return ((ShopingCartItemEntity)a).Unit;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void bay(object a, object b)
		{
			((WELVOLIN_Order_Detail)a).GoodsUnit = (string)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ayk(object a)
		{
			return ((ShopingCartItemEntity)a).Price1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void bcx(object a, decimal b)
		{
			((WELVOLIN_Order_Detail)a).GoodsPrice = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ayl(object a)
		{
			return ((ShopingCartItemEntity)a).Price2;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void bcy(object a, decimal b)
		{
			((WELVOLIN_Order_Detail)a).ActualPrice = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void bcz(object a, decimal b)
		{
			((WELVOLIN_Order_Detail)a).PromotionPrice = b;
		}

		/// <summary>
		/// Decimal subtraction: 10 minus 8.5 gives 1.5. bda writes such a difference type into the
		/// detail's Discount.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static decimal bcr(decimal a, decimal b)
		{
			return a - b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void bda(object a, decimal b)
		{
			((WELVOLIN_Order_Detail)a).Discount = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void bdb(object a, decimal b)
		{
			((WELVOLIN_Order_Detail)a).SaleNum = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object aym(object a)
		{
			return ((ShopingCartItemEntity)a).DataSource;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void baz(object a, object b)
		{
			((WELVOLIN_Order_Detail)a).Goods = (WELVOLIN_Goods)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ayn(object a)
		{
			return ((UCShopingCart)a).ShowCount;
		}

		/// <summary>
		/// Sets where the pager starts; ayo's Reload is the separate call that redraws the pager.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void bcg(object a, int b)
		{
			((UCPagerControl)a).StartIndex = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ayo(object a)
		{
			((UCPagerControl)a).Reload();
		}

		/// <summary>
		/// ayp through ayv walk a control's children one by one: get Controls, take its enumerator,
		/// call MoveNext before each read of Current, then Dispose. Reading Current before the
		/// first true MoveNext is not valid.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ayp(object a)
		{
			return ((Control)a).Controls;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ayq(object a)
		{
			return ((Control.ControlCollection)a).GetEnumerator();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ayr(object a)
		{
			return ((IEnumerator)a).Current;
		}

		/// <summary>
		/// Each child is cast to UCShopingCartItemBase to read its DataSource, so a child of
		/// another type throws InvalidCastException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ays(object a)
		{
			return ((UCShopingCartItemBase)a).DataSource;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ayt(object a)
		{
			return ((List<ShopingCartItemEntity>)a).Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void bba(object a, object b)
		{
			((UCShopingCart)a).SetSelectItem((UCShopingCartItemBase)b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ayu(object a)
		{
			return ((IEnumerator)a).MoveNext();
		}

		/// <summary>
		/// Requires the object to implement IDisposable; an enumerator that does not fails the
		/// cast.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ayv(object a)
		{
			((IDisposable)a).Dispose();
		}

		/// <summary>
		/// Runs Bill.OrderCalculation on the order and returns nothing; the getters below read
		/// GoodCount, OrderMoney, OrderMoneyDpay and ReceivableMoney from the same order type.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ayw(object a)
		{
			Bill.OrderCalculation((WELVOLIN_Order)a);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static decimal ayx(object a)
		{
			return ((WELVOLIN_Order)a).GoodCount;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static decimal ayy(object a)
		{
			return ((WELVOLIN_Order)a).OrderMoney;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static decimal ayz(object a)
		{
			return ((WELVOLIN_Order)a).OrderMoneyDpay;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static decimal aza(object a)
		{
			return ((WELVOLIN_Order)a).ReceivableMoney;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object azb(object a)
		{
			return ((UCTextBoxEx)a).InputText;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object azc(object a)
		{
			return ((string)a).Trim();
		}

		/// <summary>
		/// Unlike axj, whitespace-only text such as "  " counts as blank here; null is blank too.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool azd(object a)
		{
			return string.IsNullOrWhiteSpace((string)a);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool aze(object a)
		{
			// IsNumeric decides whether the entered text is treated as a quantity or as a code to look
			// up.
			return ((string)a).IsNumeric();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool bcs(decimal a, decimal b)
		{
			return a < b;
		}

		/// <summary>
		/// Regex.IsMatch finds a match anywhere in the text unless the pattern is anchored: pattern
		/// "\d" matches "a1". A null input or an invalid pattern throws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool bbb(object a, object b)
		{
			return Regex.IsMatch((string)a, (string)b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void bbc(object a, object b)
		{
			((UCTextBoxEx)a).InputText = (string)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int azf(object a)
		{
			return ((List<WELVOLIN_Order_Detail>)a).Count;
		}

		/// <summary>
		/// Shows a tip over the given owner form and passes the result back as object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object bbd(object a, object b)
		{
			return FrmTips.ShowTipsInfo((Form)a, (string)b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static decimal azg(object a)
		{
			return ((WELVOLIN_Order)a).ActualMoney;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool bct(decimal a, decimal b)
		{
			return a > b;
		}
	}
}
