/*
 * Holds shared point-of-sale helpers that sync data, watch the weight scale and pass order changes
 * to listeners. Category data goes from the API into a list, is saved, and then the server time in
 * the response is stored as a parameter. Background threads are started for data cleanup and for
 * confirming web orders; the web-order thread is guarded by a lock and a flag. A loop reads the
 * scale every 200 ms and passes each result to a callback. Two events swap delegates without
 * locks, and the order event also raises the pay event with derived amounts. Orders are cached in
 * local storage under the account ID plus the order ID, and the autorun state is read from the
 * registry into the parameters.
 */
using WELVOLIN.Bll;
using WELVOLIN.Common;
using WELVOLIN.Common.WeightScale;
using WELVOLIN.Common.Sys;
using ComWeightScale = WELVOLIN.Common.WeightScale.ComWeightScale;
using WELVOLIN.Models;
using WELVOLIN.POS.Forms.Settings;
using WELVOLIN.Utils;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace WELVOLIN.POS.Helpers
{
    public partial class Common
    {

        #region 分类

        /// <summary>
        /// Downloads the category tree, saves it, and then records the server time from the
        /// response. Failures are logged and never thrown to the caller.
        /// </summary>
        public static void DownCategory()
        {
            try
            {
                string strParas = string.Empty;
                API_Categorys obj = APIHelper.DownCategory();

                // Any code other than "1" counts as a failed download: nothing is saved and the
                // stored time stays as it was.
                if (obj.code != "1")
                {
                    Logger.Warn("<DownCategory>" + obj.msg);
                    return;
                }

                var Goods_Category = new List<WELVOLIN_Goods_Category>();
                strParas = obj.currentTime;

                // GetCategory fills Goods_Category from obj.data, and the save below stores only
                // what it adds.
                GetCategory(Goods_Category, obj.data, null);
                new Goods_CategoryBll().SaveCategory(Goods_Category);
                // The time is written only after SaveCategory returns, so a save that throws skips
                // this step in the catch. An empty time leaves the parameter unchanged.
                if (string.IsNullOrEmpty(strParas)) return;
                var d = new Dictionary<string, string>();
                d.Add("data[time]", strParas);
                UpdateParameters(d);
            }
            catch (Exception ex)
            {
                Logger.Warn("<DownCategory>" + ex.ToString());
            }
        }

        #endregion


        #region 数据同步
        /// <summary>
        /// Every call starts a new background thread that runs CleateDataThreadObjMethod. The
        /// ThreadStart is built on the first call and reused after that. Background threads do not
        /// keep the process alive when the app exits.
        /// </summary>
        public static void CleateData()
        {
            if (EGNAEHDNKFKCPEIINKFACOLAKKDLDJMLHLGH == null)
            {
                EGNAEHDNKFKCPEIINKFACOLAKKDLDJMLHLGH = new ThreadStart(CleateDataThreadObjMethod);
            }
            var _thread = new Thread(EGNAEHDNKFKCPEIINKFACOLAKKDLDJMLHLGH);
            _thread.IsBackground = true;
            _thread.Name = "CleateData";
            _thread.Start();
        }
        #endregion

        #region 检测到期及超时秤商品
        
        /// <summary>
        /// Finds goods whose scale entry has timed out as of today, passing the date as yyyy-MM-dd,
        /// and sends them to the scales through FrmDownWeightScale.AutoDownToScale. A null or empty
        /// result does nothing, and any exception is swallowed.
        /// </summary>
        public static void CheckScalePriceTimeOut()
        {
            try
            {
                var bll = new GoodsBll();
                var res = bll.SearchGoodsWithTimeOutScale(DateTime.Now.ToString("yyyy-MM-dd"));

                if (res == null || res.Result == null || res.Result.Count<=0)
                {
                    return;
                }

                FrmDownWeightScale.AutoDownToScale(res.Result, null);


            }
            catch { }
        }
        #endregion


        /// <summary>
        /// Polls CurrentWeightScale while the loop flag stays true and passes each reading to the
        /// callback field with a null second argument. The scale is opened and closed once before
        /// the loop starts.
        /// </summary>
        private static void ReadWeightScaleLoop()
        {
            try
            {
                if (CurrentWeightScale != null)
                {
                    CurrentWeightScale.OpenMyScale();
                    CurrentWeightScale.CloseMyScale();

                    while (ELNDOJMLPFFNGCGFPKFGGJIIKOANJNCGGLGB)
                    {
                        // An error on one reading is logged and the loop goes on; only errors
                        // outside the loop end it.
                        try
                        {
                            var result = GetWightResult(false);
                            if (AGFAADJNMDGAFHGHHPOKNFCAFEABJDJAMCPF != null)
                                AGFAADJNMDGAFHGHHPOKNFCAFEABJDJAMCPF(result, null);
                        }
                        catch (Exception ex)
                        {
                            Log4NetHelper.AppLogWrite("获取电子秤数据失败", ex);
                        }
                        // With a 200 ms pause between reads, the callback gets at most about five
                        // readings a second.
                        System.Threading.Thread.Sleep(200);
                    }
                    try
                    {
                        // The scale is closed and disposed only if it reports that it is open.
                        if (CurrentWeightScale != null && CurrentWeightScale.IsOpened)
                        {
                            CurrentWeightScale.CloseMyScale();
                            CurrentWeightScale.Dispose();
                        }
                    }
                    catch
                    {

                    }
                }
            }
            catch (Exception ex)
            {
                Log4NetHelper.AppLogWrite("获取电子秤数据失败", ex);
                if (AGFAADJNMDGAFHGHHPOKNFCAFEABJDJAMCPF != null)
                {
                    // When a failure happens outside the loop, listeners get one unstable result
                    // whose ErrMsg holds the exception message.
                    AGFAADJNMDGAFHGHHPOKNFCAFEABJDJAMCPF(new ComWeightScale.WeightResult() { IsStable = false, ErrMsg = ex.Message }, null);
                }
            }
            finally
            {
                // Clearing the flag here means it reads false once the loop has ended, whether it
                // stopped normally or by an exception.
                ELNDOJMLPFFNGCGFPKFGGJIIKOANJNCGGLGB = false;
            }

        }

        public static void AutoAcceptWOrder()
        {
            // Does nothing unless the auto-accept setting converts to true.
            if (!Convert.ToBoolean(SystemParas.Instance.Operation_AutoAcceptWOrder)) return;

            var locked = false;
            try
            {

                // The lock is taken with the ref flag, so the finally block releases it only if it
                // was acquired.
                Monitor.Enter(NEBHMCACNOHBLKJANANPPGKKMLGEPOMKDBIC, ref locked);
                // The flag is checked and set inside the lock, so callers that race here start at
                // most one ConfirmWebOrders thread. While the flag stays true, later calls start
                // nothing.
                if (!LICDMBBDLOAOMKNIABAJBEMJNCEGMNPHOEDE)
                {
                    LICDMBBDLOAOMKNIABAJBEMJNCEGMNPHOEDE = true;
                    if (OHFPAINHIFLJEAKDOIPGJFCDJKFDMAOJDOLF == null)
                    {
                        OHFPAINHIFLJEAKDOIPGJFCDJKFDMAOJDOLF = new ThreadStart(ConfirmWebOrders);
                    }
                    var _thread = new Thread(OHFPAINHIFLJEAKDOIPGJFCDJKFDMAOJDOLF);
                    _thread.IsBackground = true;
                    _thread.Start();
                }
            }
            finally
            {
                if (locked) Monitor.Exit(NEBHMCACNOHBLKJANANPPGKKMLGEPOMKDBIC);
            }
        }

        public static event OrderChangedEventHandler OrderChangedEvent
        {
            // Adds the handler without a lock. It combines the handler with the delegate it read,
            // and CompareExchange stores the result only if the field still holds that delegate.
            // If another thread changed the field in between, the loop retries with the newer
            // value, so no subscription is lost.
            add
            {
                var _handle = JDCBJJEALMKMEEPLMCMIMBHNODLIIOBOEDDG;
                OrderChangedEventHandler _handle2;
                do
                {
                    _handle2 = _handle;
                    OrderChangedEventHandler _handle4 = (OrderChangedEventHandler)global::System.Delegate.Combine(_handle2, value);
                    _handle = System.Threading.Interlocked.CompareExchange(ref JDCBJJEALMKMEEPLMCMIMBHNODLIIOBOEDDG, _handle4, _handle2);
                } while ((System.Object)_handle != (System.Object)_handle2);
            }

            // Uses the same retry loop as add, but with Delegate.Remove.
            remove
            {
                var _handle = JDCBJJEALMKMEEPLMCMIMBHNODLIIOBOEDDG;
                OrderChangedEventHandler _handle2;
                do
                {
                    _handle2 = _handle;
                    OrderChangedEventHandler _handle4 = (OrderChangedEventHandler)global::System.Delegate.Remove(_handle2, value);
                    _handle = System.Threading.Interlocked.CompareExchange(ref JDCBJJEALMKMEEPLMCMIMBHNODLIIOBOEDDG, _handle4, _handle2);
                } while ((System.Object)_handle != (System.Object)_handle2);
            }
        }

        /// <summary>
        /// Raises the order event, then the pay event with amounts taken from the order. With no
        /// order subscribers it returns at once, and the pay event is not raised either. A null
        /// order still reaches the order subscribers but not the pay event.
        /// </summary>
        public static void CallOrderChangedEvent(WELVOLIN_Order order)
        {
            if (JDCBJJEALMKMEEPLMCMIMBHNODLIIOBOEDDG == null) return;

            JDCBJJEALMKMEEPLMCMIMBHNODLIIOBOEDDG(order);

            if (order == null) return;

            decimal daishou = 0;

            // Only a positive gap counts: OrderMoney 100 and ActualMoney 80 give 20, while
            // ActualMoney 120 gives 0, not -20.
            if (order.OrderMoney - order.ActualMoney > 0)
            {
                daishou = order.OrderMoney - order.ActualMoney;
            }


            CallOrderPayChangedEvent(daishou, order.ActualMoney, order.GiveChange);



        }

        /// <summary>
        /// Uses the same compare-and-swap loop as OrderChangedEvent, on its own handler field.
        /// </summary>
        public static event OrderPayChangedEventHandler OrderPayChangedEvent
        {
            add
            {
                var _handle = ALMICEDCCAILGELOOMPDLDHDPHMDBDOOGBOI;
                OrderPayChangedEventHandler _handle2;
                do
                {
                    _handle2 = _handle;
                    OrderPayChangedEventHandler _handle4 = (OrderPayChangedEventHandler)global::System.Delegate.Combine(_handle2, value);
                    _handle = System.Threading.Interlocked.CompareExchange(ref ALMICEDCCAILGELOOMPDLDHDPHMDBDOOGBOI, _handle4, _handle2);
                } while ((System.Object)_handle != (System.Object)_handle2);
            }

            remove
            {
                var _handle = ALMICEDCCAILGELOOMPDLDHDPHMDBDOOGBOI;
                OrderPayChangedEventHandler _handle2;
                do
                {
                    _handle2 = _handle;
                    OrderPayChangedEventHandler _handle4 = (OrderPayChangedEventHandler)global::System.Delegate.Remove(_handle2, value);
                    _handle = System.Threading.Interlocked.CompareExchange(ref ALMICEDCCAILGELOOMPDLDHDPHMDBDOOGBOI, _handle4, _handle2);
                } while ((System.Object)_handle != (System.Object)_handle2);
            }
        }

        /// <summary>
        /// The arguments are the amount still owed, the amount paid and the change. Nothing happens
        /// when there are no subscribers.
        /// </summary>
        public static void CallOrderPayChangedEvent(decimal decDaiShou,decimal decPay,decimal decZhaoLing)
        {
            if (ALMICEDCCAILGELOOMPDLDHDPHMDBDOOGBOI != null)
                ALMICEDCCAILGELOOMPDLDHDPHMDBDOOGBOI(decDaiShou, decPay,decZhaoLing);
        }
        
        /// <summary>
        /// Checks whether a CfsPosShell value exists under the current user's Run key and stores 1
        /// or 0 as the autorun parameter. Errors are ignored.
        /// </summary>
        public static void CheckAutoRun()
        {

            try
            {

                string strApp = Application.ExecutablePath;

                // An empty executable path ends the check before the registry is opened.
                if (strApp.Length == 0)
                {
                    return;
                }

                RegistryKey rk = Registry.CurrentUser;//此项虽然没指明,但在 HK_CURRENT_USER 下
                RegistryKey rk2 = rk.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run");

                Dictionary<string, string> Dict = new Dictionary<string, string>();
                
                // The value written matches what is found: a missing Run entry records autorun
                // as "0", an existing one records "1".
                if (rk2.GetValue("CfsPosShell") == null)
                {
                    Dict["data[autorun]"] =  "0";
                }
                else
                {
                    Dict["data[autorun]"] = "1";
                }
                rk.Close();

                UpdateParameters(Dict);
              


            }
            catch
            {

            }
        }


        /// <summary>
        /// Returns the GUID unchanged when its digits add up to a multiple of 4. Otherwise the
        /// digit after the first hyphen that is followed by a digit is replaced with 4 minus the
        /// remainder. For "ab-3c" the sum is 3 and the remainder 3, so the result is "ab-1c". If no
        /// hyphen is followed by a digit, the string comes back unchanged.
        /// </summary>
        public static string GetUseGuid(string strGuid)
        {
            var matchAll = Regex.Matches(strGuid, @"\d");
            var sum = 0;
            foreach (Match match in matchAll)
            {
                sum += int.Parse(match.Value);
            }

            var mod = sum % 4;
            if (mod == 0) return strGuid;
            var r = new Regex(@"-\d");
            return r.Replace(strGuid, "-"+(4 - mod).ToString(), 1);
        }

        #region 缓存订单
        /// <summary>
        /// 缓存订单，订单按原结构Json序列，并以 AccountID\d 为key存入LocalStorage供以后使用
        /// </summary>
        /// <param name="order"></param>
        public static void CacheOrder(WELVOLIN_Order order)
        {
            // The key is AccountID followed by the order ID, as GetCacheOrder and ClearCacheOrder
            // read it.
            string key = GlobalConfiguration.Instance.AccountID.ToString() + order.OrderID;
            GlobalConfiguration.Instance.Storage.SetItem(key, order.ToJsonString());
        }

        /// <summary>
        /// 读取键值为 AccountID\d 的缓存订单, 如果发现缓存订单则需要提示用户是否恢复
        /// </summary>
        /// <param name="strOrderID"></param>
        /// <returns></returns>
        public static WELVOLIN_Order GetCacheOrder(string strOrderID)
        {
            // Null when no order with this ID is cached.
            var key = GlobalConfiguration.Instance.AccountID + strOrderID;
            var val = GlobalConfiguration.Instance.Storage.GetItem(key);
            // An empty stored value counts as no cached order, the same as a missing one.
            if (!string.IsNullOrEmpty(val))
            {
                return Json.ToJsonObject<WELVOLIN_Order>(val);
            }
            return null;
        }
        /// <summary>
        /// 清空一条缓存订单，订单支付成功后需要调用此功能
        /// </summary>
        /// <param name="strOrderID"></param>
        public static void ClearCacheOrder(string strOrderID)
        {
            var key = GlobalConfiguration.Instance.AccountID + strOrderID;
            // The item is removed only when a non-empty value is stored under the key.
            if (!string.IsNullOrEmpty(GlobalConfiguration.Instance.Storage.GetItem(key)))
            {
                GlobalConfiguration.Instance.Storage.RemoveItem(key);
            }
        }
        #endregion

        private static void LogVersion()
        {
            // Logs the version of the executing assembly, which is the assembly that contains this
            // class.
            Logger.Info("当前版本：" + Assembly.GetExecutingAssembly().GetName().Version.ToString());
        }

        private static void LogExit()
        {
            Logger.Info("程序退出");
        }
    }
}
