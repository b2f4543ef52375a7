/*
 * Converts downloaded goods to a per-斤 price basis, checks the registered database upgrade
 * helpers, drives the customer pole display, and starts background loops for network checks, data
 * upload and local time sync. DownGoods pulls goods from the API page by page. It converts
 * weight-priced items through GetNewPrice, saves each page, pushes it to the scales, stores the
 * last page timestamp and then calls DownCategory. GetCategory flattens a nested category tree
 * into rows that carry ID and name paths. InitTestNet, InitLochostTime and ShowCustomerDisplay
 * each start their own thread or task and return at once, so callers are not blocked.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Threading;
using System.Reflection;
using System.Runtime.CompilerServices;
using WELVOLIN.Models;
using WELVOLIN.Bll;
using WELVOLIN.Common;
using System.Windows.Forms;
using WELVOLIN.POS.Forms.Settings;
using WELVOLIN.Utils;
using WELVOLIN.POS.Forms;
using WELVOLIN.POS.Helpers;
using System.Linq;
using System.Threading.Tasks;
using WELVOLIN.Common.Sys;

namespace WELVOLIN.POS.Helpers
{
    public partial class Common
    {
        /// <summary>
        /// 将商品的单位价格计算为斤价格的数据
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static decimal GetNewPrice(string strUnit, decimal decPrice)
        {
            // unitIndexDict maps a unit string to an index. A null or unknown unit returns the
            // price unchanged. The key is not trimmed here, so DownGoods trims before calling.
            int _unit;
            if (strUnit == null || !unitIndexDict.TryGetValue(strUnit, out _unit))
                return decPrice;

            // Each index selects a divisor. For example, index 2 with price 100 returns 100 / 200
            // = 0.5. Indexes 16 to 20, and any index not listed, return the price unchanged.
            switch (_unit)
            {
                case 0:
                case 1:
                    return decPrice / 1000;
                case 2:
                    return decPrice / 200;
                case 3:
                    return decPrice / 100;
                case 4:
                case 5:
                case 6:
                    return decPrice / 20;
                case 7:
                    return decPrice / 10;
                case 8:
                    return decPrice / 5;
                case 9:
                case 10:
                    return decPrice / 4;
                case 11:
                case 12:
                case 13:
                case 14:
                case 15:
                    return decPrice / 2;
                case 16:
                case 17:
                case 18:
                case 19:
                case 20:
                default:
                    return decPrice;
            }
        }
        /// <summary>
        /// 升级数据库的sql脚本  返回是否升级了 （这个方法不更新数据库）
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool UpgradeSql()
        {
            // The result is true only when the loop finishes without an early return. Any
            // exception is rethrown rather than turned into false.
            bool blnLbpool = false;
            try
            {
                Sys_ParameterBll sys_ParameterBll = new Sys_ParameterBll();
                WELVOLIN_Sys_Parameter sysParamSqlVsersion = sys_ParameterBll.SelectEntityByWhere("ParaCode='Sql_Upgradesqlversion'");//获取当前数据库脚本的版本
                // If the version parameter row is missing, it is inserted with an empty value so
                // that later reads find a row. This method never changes an existing value.
                if (sysParamSqlVsersion == null)
                {
                    Sys_ParameterBll sys_UserBll = sys_ParameterBll;
                    WELVOLIN_Sys_Parameter new_sysParamSqlVsersion = new WELVOLIN_Sys_Parameter();
                    new_sysParamSqlVsersion.ParaCode = "Sql_Upgradesqlversion";
                    new_sysParamSqlVsersion.ParaValue = "";
                    sys_UserBll.Insert(new_sysParamSqlVsersion);
                }
                //遍历POS当前Assembly，查找UpgradeHelper的对象
                //将对象按照特性的顺序排序
                var methodInfos = typeof(WELVOLIN.DBUpdater.UpgradeHelper).Assembly.GetTypes().Where(it => it.IsSubclassOf(typeof(WELVOLIN.DBUpdater.UpgradeHelper))).OrderBy(it => it.GetCustomAttribute(typeof(WELVOLIN.DBUpdater.SQLVersionAttribute)).ToString()).ToList();
                // Helpers run in order of their SQLVersionAttribute converted to a string, so the
                // sort compares text, not numbers.
                for (int i = 0; i < methodInfos.Count; i++)
                {
                    Type item = methodInfos[i];
                    // Each helper is created through its parameterless constructor. The first
                    // helper whose HasUpgrade returns false ends the check with false, and later
                    // helpers are never created.
                    WELVOLIN.DBUpdater.UpgradeHelper helper = Activator.CreateInstance(item) as WELVOLIN.DBUpdater.UpgradeHelper;
                    if (!helper.HasUpgrade())
                    {
                        return false;
                    }
                }
                // This is reached when every helper returned true, or when no subclass of
                // UpgradeHelper exists.
                blnLbpool = true;
            }
            catch (Exception e)
            {
                // The full exception is logged. The caller gets a new exception carrying only the
                // original message.
                LogHelper.Error(typeof(Common), "检查更新数据出错!", e);
                throw new Exception(string.Format(@"检查更新数据出错!{0}", e.Message));
            }
            return blnLbpool;
        }

        /// <summary>
        /// 在副屏上显示内容
        /// </summary>
        /// <param name="type">显示的类型</param> <param name="decData">显示的数据</param> <param name="blnDebug">是否调试开启新线程执行，不调试的话为true</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ShowCustomerDisplay(WELVOLIN.Common.CustomerDispiay.CustomerDispiayType type, decimal decData, bool blnDebug = false)
        {
            Thread th;
            // Each call starts a new thread. The value is sent with two decimals, so 12.5 is shown
            // as "12.50".
            th = new Thread(new ThreadStart(() =>
            {
                // The pole display is driven only when its port is configured.
                if (!string.IsNullOrEmpty(SystemParas.Instance.CustomerDisplayCom))
                    new WELVOLIN.Common.CustomerDispiay.CustomerDisplay(SystemParas.Instance.CustomerDisplayCom, Ext.ToInt(SystemParas.Instance.CustomerDisplayBaudRate)).DisplayData(type, decData.ToString("0.00"));
            }));
            // A background thread does not keep the process alive at shutdown.
            th.IsBackground = true;
            th.Start();
        }
        /// <summary>
        /// 响应测试网络连接失败后的程序状态变化
        /// 网络恢复时将设置此事件中的状态变化
        /// </summary>
        public static event EventHandler TestNetEvent;

        /// <summary>
        /// 这个方法不断的检测网络是否连接成功，
        /// 如果成功便不断的尝试上传本地数据到服务器
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitTestNet()
        {
            // The poll interval is 1 second until the first successful connection. After that it
            // becomes Setting.tastImid seconds and stays there, even while the connection is down.
            int intSleep = 1000;
            Thread th = new Thread(new ThreadStart(() =>
            {
                while (true)
                {
                    // When there is no connection, the loop only sleeps and retries. For the
                    // partner checked below, the thread raises the event once and then exits the
                    // loop without uploading.
                    if (HttpHelper.IsConnect())
                    {
                        //服务器根据此更新状态显示
                        if (TestNetEvent != null)
                            TestNetEvent(null, EventArgs.Empty);

                        //该合作方的PHP项目暂不支持订单数据上传服务器
                        if (SysPartner.Partner == EPartner.OBLAREX)
                            break;

                        // An empty string means no error text came back, either because the upload
                        // was skipped or because UpLoadData returned nothing.
                        string strErr = "";
                        try
                        {
                            //开始上传数据到服务器
                            if (LocalTime.UpDataServerTime() == false)
                            {
                                // The upload runs only when UpDataServerTime returns false. An
                                // exception from either call is logged and the loop continues.
                                strErr = LocalHostBll.UpLoadData();
                            }
                        }
                        catch (Exception e)
                        {
                            LogHelper.Error(typeof(Common), "开始上传数据到服务器出错!", e);
                        }

                        // Both branches use the same interval. Only a non-empty error text is
                        // logged.
                        if (string.IsNullOrEmpty(strErr))
                        {
                            intSleep = Setting.tastImid * 1000;
                        }
                        else
                        {
                            intSleep = Setting.tastImid * 1000;
                            LogHelper.Error(typeof(Common), strErr);
                        }
                    }

                    Thread.Sleep(intSleep);
                }
            }));
            th.IsBackground = true;
            th.Name = "TestNet";
            th.Start();
        }
        /// <summary>
        /// 不停的进行本机时间和服务器进行同步
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitLochostTime()
        {
            //调用PHP更新本地时间 耗时太久导致进入界面缓慢
            Task task = new Task(() =>
            {
                // Running on a task keeps the slow time update off the calling thread. Exceptions
                // inside the task are not observed here.
                LocalTime.LochostIncLogoutTime();
            });
            task.Start();
        }

        /// <summary>
        /// Loops over API pages until a page fails or is empty. Each page is saved and sent to the
        /// scales before the next one is requested.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DownGoods()
        {
            try
            {
                // Pages start at 1 and hold up to 1000 goods each.
                int intPage = 1;
                string PageAfter = string.Empty;
                while (true)
                {
                    API_Goods goods = APIHelper.DownGoods(intPage, 1000);

                    // A response code other than "00000", a null response, or an empty page ends
                    // the loop. The first empty page therefore stops the download.
                    if (goods != null && goods.code != "00000")
                        break;

                    if (goods == null || goods.data.Count <= 0)
                        break;

                    if (goods!=null && goods.data.Count>0)
                    {
                        List<WELVOLIN_Goods> lstGoods = new List<WELVOLIN_Goods>();
                        foreach (API_Goods.GoodsEntity api in goods.data)
                        {
                            // An end time that is empty or cannot be parsed is stored as "".
                            // Otherwise it is reformatted as "yyyy-MM-dd HH:mm:ss".
                            DateTime? time = api.promotionEndTime.ToDateOrNull();
                            WELVOLIN_Goods p = new WELVOLIN_Goods();
                            p.ID = api.id;
                            p.Code = api.code;
                            p.Name = api.name;
                            p.Category_Id = api.categoryId;
                            p.Measurement_unit = api.unitName;
                            p.Price_unit = api.price;
                            p.Specs = api.specName;
                            p.Description = api.description;
                            p.Pics = api.pics;
                            p.Is_promotion = api.isPromotion;
                            p.Promotion_endtime = time.HasValue ? time.Value.ToString("yyyy-MM-dd HH:mm:ss") : "";
                            p.Promotion_price = api.promotionMoney;
                            p.IsDelete = api.isDelete;
                            // Every downloaded item gets DownImg = 1.
                            p.DownImg = 1;
                            // Goods priced by weight get a per-斤 price and the unit 斤. The
                            // original unit and prices are kept in the _Old fields.
                            if (p.Measurement_unit != null && unitIndexDict.ContainsKey(p.Measurement_unit.Trim()))
                            {
                                p.Measurement_unit_Old = p.Measurement_unit;
                                p.Price_unit_Old = p.Price_unit;
                                // The promotion price is converted only when Is_promotion is 1 and
                                // a value is present. Otherwise it is kept as sent.
                                if (p.Is_promotion == 1 && p.Promotion_price.HasValue)
                                {
                                    p.Promotion_price_Old = p.Promotion_price;
                                    p.Promotion_price = GetNewPrice(p.Measurement_unit.Trim(), p.Promotion_price.Value);
                                }
                                // A null unit price is treated as 0, so the item is stored with
                                // price 0.
                                p.Price_unit = GetNewPrice(p.Measurement_unit.Trim(), p.Price_unit ?? 0);
                                p.Measurement_unit = "斤";
                            }
                            lstGoods.Add(p);
                        }
                        GoodsBll goodsBll = new GoodsBll();
                        // The page is saved to the local database, and the same list is then
                        // handed to the scale download.
                        goodsBll.SaveGoods(lstGoods);

                        FrmDownWeightScale.AutoDownToScale(lstGoods, null);

                        // PageAfter keeps the currentTime of the last non-empty page.
                        PageAfter = goods.currentTime;
                    }
                    intPage++;
                }
                // GoodsPageAfter is updated only when some page returned goods and its currentTime
                // was non-empty.
                if (!string.IsNullOrEmpty(PageAfter))
                {
                    var parameters = new Dictionary<string, string>
                {
                    {"GoodsPageAfter", PageAfter}
                };
                    UpdateParameters(parameters);
                }
                //下载修改分类  
                DownCategory();
            }
            catch (Exception e)
            {
                // Any exception from download, save, the scale push, the parameter update or
                // DownCategory is logged and swallowed. An earlier exception also skips
                // DownCategory.
                LogHelper.Error(typeof(Common), "DownCategory", e);
            }




        }

        //商品分类
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void GetCategory(List<WELVOLIN_Goods_Category> lstCategory, List<API_Category> data, WELVOLIN_Goods_Category pcategory)
        {
            // The walk is depth-first. Each parent is added to lstCategory before its children, so
            // the list is in pre-order.
            foreach (API_Category category in data)
            {
                // IsEnable is always set to 1, whatever the API sends.
                WELVOLIN_Goods_Category item = new WELVOLIN_Goods_Category();
                item.CategoryID = category.id;
                item.CategoryName = category.name;
                item.IsDelete = category.isDelete;
                item.IsEnable = 1;
                // A root category "A" gets an empty parent ID and IDPath "A/". Its child "B" then
                // gets parent ID "A" and IDPath "A/B/". NamePath is built the same way from names.
                if (pcategory == null)
                {
                    item.CategoryPID = "";
                    item.IDPath = category.id + "/";
                    item.NamePath = category.name + "/";
                }
                else
                {
                    item.CategoryPID = pcategory.CategoryID;
                    item.IDPath = pcategory.IDPath + category.id + "/";
                    item.NamePath = pcategory.NamePath + category.name + "/";
                }
                lstCategory.Add(item);

                // Children are processed with the new item as their parent, which extends both
                // paths one level deeper.
                if (category.childCategory != null && category.childCategory.Count > 0)
                {
                    GetCategory(lstCategory, category.childCategory, item);
                }

            }
        }


    }
}
