/*
 * Polls the web order service for confirmed orders, acknowledges each one to the server and prints
 * a pickup slip for it. It also sets up the class's static tables and synchronization state, and
 * provides small accessors that take `object` arguments and cast them to concrete types. The
 * getters read `Print_*` values from a `SystemParas` instance, which `GetSystemParas` returns. The
 * setters write the matching `PrinterEntity` properties. A wrong argument type throws
 * `InvalidCastException` at the cast.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using System.Drawing.Printing;
using WELVOLIN.Controls.Controls;
using WELVOLIN.Models;
using WELVOLIN.Utils;
using WELVOLIN.Common.Printer;
using WELVOLIN.Common.Sys;

namespace WELVOLIN.POS.Helpers
{
    public partial class Common
    {
        /// <summary>
        /// Acknowledges pending web orders and prints their pickup slips, working one batch at a
        /// time. On every exit, whether normal or through an exception, the finally block clears
        /// `LICDMBBDLOAOMKNIABAJBEMJNCEGMNPHOEDE`. Errors are only logged and never rethrown. A
        /// failure while fetching ends the run, while a failure on a single order skips just that
        /// order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void ConfirmWebOrders()
        {
            // One variable is reused for each goods line, but every iteration assigns a new
            // instance to it, so each list entry is a separate object.
            WOrderGoodsEntity orderGoods;
            try
            {
                // Polls page 1 of 10 confirmed orders until a fetch returns no orders, a
                // non-3838 code, or only orders already handled in this run. Orders acknowledged
                // here are expected to leave the confirm list, so page 1 is fetched again each
                // round rather than paging forward.
                HashSet<string> handledOrders = new HashSet<string>();
                while (true)
                    try
                    {
                        // Always asks for page 1 with a page size of 10, so a single round handles
                        // at most 10 orders.
                        API_WOrder orderResult = APIHelper.GetWOrder(APIWOrderStatusRequest.confirm, 1, 10);
                        // An empty batch or a non-matching code leaves the loop through the break
                        // below. If the code matches and `orders` is null, `Count` throws, and the
                        // outer catch ends the run.
                        if (orderResult.code == Strings.Get(3838) && orderResult.orders.Count > 0)
                        {
                            bool anyNew = false;
                            foreach (API_WOrderData orderData in orderResult.orders)
                            {
                                // An order number is recorded before its update is attempted, so
                                // an order whose confirm fails or throws is not retried in this
                                // run. For example, suppose round 1 returns A and B, and A's
                                // update fails. If round 2 then returns only A, no order is new
                                // and the loop ends.
                                if (!handledOrders.Add(orderData.orderNo))
                                    continue;
                                anyNew = true;
                                try
                                {
                                    // The slip is printed only after the server accepts the state
                                    // change. A rejected order is never printed.
                                    API_BaseEntity updateResult = (API_BaseEntity)APIHelper.UpdateWOrderState(orderData.orderNo, APIWOrderStatusPOS.confirm);
                                    if (updateResult.code == Strings.Get(3838))
                                    {
                                        List<WOrderGoodsEntity> list = new List<WOrderGoodsEntity>();
                                        foreach (API_WOrderGoods goodsData in orderData.goods)
                                        {
                                            orderGoods = new WOrderGoodsEntity();
                                            orderGoods.GoodsGuid = goodsData.goodsGuid;
                                            orderGoods.GoodsName = goodsData.goodsName;
                                            orderGoods.GoodsBarcode = goodsData.goodsBarcode;
                                            orderGoods.GoodsNum = goodsData.goodsNum;
                                            orderGoods.GoodsCode = goodsData.goodsCode;
                                            list.Add(orderGoods);
                                        }
                                        // Name and phone are joined with one space. A null pickup
                                        // time is passed as an empty string.
                                        Common.PrintPickUpGoodsOrder(list, orderData.orderNo, orderData.createTime, orderData.name + " " + orderData.phone, orderData.remark, orderData.pickupTime ?? "");
                                    }
                                    else
                                    {
                                        // Logs the server's message and moves on to the next order
                                        // in the batch. The order stays marked as handled.
                                        MyLoging.WriteLog("确认订单(" + updateResult.msg + ")");
                                        continue;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // An exception on one order is logged, and the remaining
                                    // orders in the batch are still processed.
                                    MyLoging.WriteLog("确认订单异常", ex);
                                }
                            }
                            // After a batch with at least one new order, fetch again; a batch of
                            // only already-handled orders leaves the loop.
                            if (!anyNew)
                                break;
                            continue;
                        }
                        // Reached when the code does not match or the batch is empty.
                        break;
                    }
                    catch (Exception ex)
                    {
                        // Any failure in the fetch or its checks ends the whole run after logging.
                        // It does not retry.
                        MyLoging.WriteLog("APITaskPros", ex);
                        break;
                    }
            }
            finally
            {
                // Reset inside finally, so the flag cannot stay set after an exception.
                LICDMBBDLOAOMKNIABAJBEMJNCEGMNPHOEDE = false;
            }
        }

        /// <summary>
        /// Calls `inr()` first, before any field below is assigned. The assignments then run in the
        /// order written. Each `AutoResetEvent` starts unsignaled, so the first `WaitOne` on it
        /// blocks until someone calls `Set`.
        /// </summary>
        static Common()
        {
            inr();
            Dictionary<int, string> hotKeys = new Dictionary<int, string>();
            // Keys are integer codes and values are one-character strings. Codes 48–57 and 65–90
            // equal the ASCII values of the digits and capital letters they map to.
            // `Dictionary.Add` throws on a repeated key, so each code may appear only once.
            hotKeys.Add(48, "0");
            hotKeys.Add(49, "1");
            hotKeys.Add(50, "2");
            hotKeys.Add(51, "3");
            hotKeys.Add(52, "4");
            hotKeys.Add(53, "5");
            hotKeys.Add(54, "6");
            hotKeys.Add(55, "7");
            hotKeys.Add(56, "8");
            hotKeys.Add(57, "9");
            hotKeys.Add(65, "A");
            hotKeys.Add(66, "B");
            hotKeys.Add(67, "C");
            hotKeys.Add(68, "D");
            hotKeys.Add(69, "E");
            hotKeys.Add(70, "F");
            hotKeys.Add(71, "G");
            hotKeys.Add(72, "H");
            hotKeys.Add(73, "I");
            hotKeys.Add(74, "J");
            hotKeys.Add(75, "K");
            hotKeys.Add(76, "L");
            hotKeys.Add(77, "M");
            hotKeys.Add(78, "N");
            hotKeys.Add(79, "O");
            hotKeys.Add(80, "P");
            hotKeys.Add(81, "Q");
            hotKeys.Add(82, "R");
            hotKeys.Add(83, "S");
            hotKeys.Add(84, "T");
            hotKeys.Add(85, "U");
            hotKeys.Add(86, "V");
            hotKeys.Add(87, "W");
            hotKeys.Add(88, "X");
            hotKeys.Add(89, "Y");
            hotKeys.Add(90, "Z");
            hotKeys.Add(112, "p");
            hotKeys.Add(113, "q");
            hotKeys.Add(114, "r");
            hotKeys.Add(115, "s");
            hotKeys.Add(116, "t");
            hotKeys.Add(117, "u");
            hotKeys.Add(118, "v");
            hotKeys.Add(119, "w");
            hotKeys.Add(120, "x");
            hotKeys.Add(121, "y");
            hotKeys.Add(122, "z");
            hotKeys.Add(123, "{");
            hotKeys.Add(33, "!");
            hotKeys.Add(34, "\"");
            hotKeys.Add(35, "#");
            hotKeys.Add(36, "$");
            hotKeys.Add(37, "%");
            hotKeys.Add(38, "&");
            hotKeys.Add(39, "'");
            hotKeys.Add(40, "(");
            hotKeys.Add(45, "-");
            hotKeys.Add(46, ".");
            // Codes 186–221 are looked up separately from 45 and 46. As a result, both 45 and 189
            // yield "-", and both 46 and 190 yield ".".
            hotKeys.Add(186, ";");
            hotKeys.Add(187, "=");
            hotKeys.Add(188, ",");
            hotKeys.Add(189, "-");
            hotKeys.Add(190, ".");
            hotKeys.Add(191, "/");
            hotKeys.Add(192, "\\");
            hotKeys.Add(219, "[");
            hotKeys.Add(220, "\\");
            hotKeys.Add(221, "]");
            HotKeys = hotKeys;
            KBNMCGAJDHGDPMKPGHKMGMOGJNOEFDJLMHDN = false;
            Dictionary<int, string> payTypes = new Dictionary<int, string>();
            // Maps pay type numbers 0 through 8 to display names. Any number outside that range is
            // not a key.
            payTypes.Add(0, "公司卡");
            payTypes.Add(1, "银行卡");
            payTypes.Add(2, "现金");
            payTypes.Add(3, "会员卡");
            payTypes.Add(4, "微信");
            payTypes.Add(5, "支付宝");
            payTypes.Add(6, "支票");
            payTypes.Add(7, "其他");
            payTypes.Add(8, "优惠券");
            PayTypes = payTypes;
            LGIIHEJAJGAGANLEPAMAKNJHCIGGLOIHFLJL = null;
            JDDBAGCKMKPNINIOBNEBHFKIMKDNAFKEFKPA = DateTime.MinValue;
            ELNDOJMLPFFNGCGFPKFGGJIIKOANJNCGGLGB = false;
            HIHJGAGMCCDOMECOOBAPHDDCCGBONGKHAAMP = null;
            FAGAHNMBJJEJKBIBNEKGKFLIGCNGEBKEDNME = false;
            CAIPMEKFEJPLGNMPHBGBFMBNNLIFDDEHCFGN = new AutoResetEvent(false);
            AJLEMJBBOKAJDBCIGKMJLFNLIBDJDAHMPAFN = false;
            ILNJHKLJEFBKKNCBEMGFGHKEKAMKANCKCPOC = new AutoResetEvent(false);
            FJCNCDLEIDONIENENPKFDNIFGPPAONLEDBGA = new AutoResetEvent(false);
            EFMFNCLLKNMBBOKCABAEPAJKDCCOFBPBDNPF = false;
            NetLevel = 0;
            LICDMBBDLOAOMKNIABAJBEMJNCEGMNPHOEDE = false;
            NEBHMCACNOHBLKJANANPPGKKMLGEPOMKDBIC = new object();
        }

        /// <summary>
        /// Casts the argument to the parameter-list result message and reads its code. A null
        /// argument throws `NullReferenceException` on the property access.
        /// </summary>
        internal static ResultCode GetResultCode(object a)
        {
            return ((ExcuteResultMsg<List<WELVOLIN_Sys_Parameter>>)a).Code;
        }

        internal static object GetSystemParas()
        {
            return SystemParas.Instance;
        }

        internal static object GetResultErrorMsg(object a)
        {
            return ((ExcuteResultMsg<List<WELVOLIN_Sys_Parameter>>)a).ErrorMsg;
        }

        internal static void SetIsBackground(object a, bool b)
        {
            ((Thread)a).IsBackground = b;
        }

        internal static void StartThread(object a)
        {
            ((Thread)a).Start();
        }

        internal static object GetPrintType(object a)
        {
            return ((SystemParas)a).Print_PrintType;
        }

        /// <summary>
        /// Uses string value equality, so two equal strings in different instances compare true,
        /// and two nulls also compare true. A non-string argument throws at the cast.
        /// </summary>
        internal static bool StringEquals(object a, object b)
        {
            return (string)a == (string)b;
        }

        internal static object GetCuttingType(object a)
        {
            return ((SystemParas)a).Print_CuttingType;
        }

        internal static object GetCheckState(object a)
        {
            return ((SystemParas)a).Print_CheckState;
        }

        /// <summary>
        /// Passes the value straight to `Ext.ToBool`. `ToInt` below does the same with `Ext.ToInt`.
        /// </summary>
        internal static bool ToBool(object a)
        {
            return Ext.ToBool(a);
        }

        internal static void SetIsCheckState(object a, bool b)
        {
            ((PrinterEntity)a).IsCheckState = b;
        }

        internal static void SetPrinterComType(object a, PrinterComType b)
        {
            ((PrinterEntity)a).PrinterComType = b;
        }

        internal static object GetSerialBaud(object a)
        {
            return ((SystemParas)a).Print_SerialBaud;
        }

        internal static int ToInt(object a)
        {
            return Ext.ToInt(a);
        }

        internal static void SetPrinterBaud(object a, int b)
        {
            ((PrinterEntity)a).PrinterBaud = b;
        }

        internal static void SetPrinterBrand(object a, PrinterBrand b)
        {
            ((PrinterEntity)a).PrinterBrand = b;
        }

        internal static object GetSerialCom(object a)
        {
            return ((SystemParas)a).Print_SerialCom;
        }

        /// <summary>
        /// The value is cast to `string` before assignment. A null passes through unchanged, and
        /// any other type throws. `SetPrinterIP` works the same way.
        /// </summary>
        internal static void SetPrinterComNo(object a, object b)
        {
            ((PrinterEntity)a).PrinterComNo = (string)b;
        }

        internal static void SetPrinterCuttingType(object a, PrinterCuttingType b)
        {
            ((PrinterEntity)a).PrinterCuttingType = b;
        }

        internal static object GetNetIP(object a)
        {
            return ((SystemParas)a).Print_NetIP;
        }

        internal static void SetPrinterIP(object a, object b)
        {
            ((PrinterEntity)a).PrinterIP = (string)b;
        }
    }
}
