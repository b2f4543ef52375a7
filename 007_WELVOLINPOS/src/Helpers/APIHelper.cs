/*
 * Sends each HTTP request the point-of-sale client makes to the remote API rooted at
 * SystemParas.Instance.APIUrl. Each method builds a URL and a query, form or JSON body, sends it
 * through HttpMethods and parses the reply with Json.ToJsonObject. Login or AuthState has to
 * succeed first: when the reply code is "1" they store the owner id, token and device id in static
 * fields. Later calls read those fields to fill their ownerId, stallNo or deviceId values and,
 * through GetBearer, the Authorization header. Each request URL first passes through CheckIsXP.
 * TestNet and Feedback catch exceptions; the other methods let network and parse errors reach the
 * caller.
 */
using WELVOLIN.Common;
using WELVOLIN.Common.Sys;
using WELVOLIN.Models;
using WELVOLIN.Utils;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace WELVOLIN.POS.Helpers
{
    public partial class APIHelper
    {
        /// <summary>
        /// Static fields shared by every caller in the process; they stay empty until a Login or
        /// AuthState reply has code "1". A failed login leaves the previous values in place.
        /// </summary>
        private static string OwnerId = string.Empty;
        /// <summary>
        /// Read by GetBearer on each call, so a new login changes the header for all requests sent
        /// after it.
        /// </summary>
        private static string AccessToken = string.Empty;
        /// <summary>
        /// Sent only by UpdateLog.
        /// </summary>
        private static string DeviceId = string.Empty;

        /// <summary>
        /// Holds the last Login reply, whether it succeeded or failed; AuthState does not update
        /// it.
        /// </summary>
        public static API_LoginEntity apiLoginEntity = null;
        #region 登录预备
        //检查是否是XP系统，如果是，为HttpS打开TLS 1.2（地址保持HttpS）
        private static string CheckIsXP(string strUrl)
        {
            // Version 5.1 is the Windows XP kernel, so only that OS turns the flag on.
            bool bln = false;
            OperatingSystem os = Environment.OSVersion;//获取系统相关信息
            Version vs = os.Version;
            if (vs.Major == 5 && vs.Minor == 1)
            {
                bln = true;
            }
            if (strUrl.StartsWith("https://") && bln)
            {
                // ServicePointManager is process-wide, so this OR adds TLS 1.2 for every later
                // connection in the process while keeping the protocols already enabled. The URL
                // itself is returned unchanged.
                System.Net.ServicePointManager.SecurityProtocol |= System.Net.SecurityProtocolType.Tls12;
            }
            return strUrl;
        }
        //初始化Token
        public static API_LoginEntity Login(string strUserName, string strPassword, bool blnUseToken = true, string ownerId = null)
        {
            // Cleared first so that if the POST or parsing throws, callers reading apiLoginEntity
            // see null rather than an older reply.
            apiLoginEntity = null;
            string strUrl = SystemParas.Instance.APIUrl + "login";
            strUrl = CheckIsXP(strUrl);
            // Form-encoded body. The ownerId pair is added only when it is non-empty, null
            // username or password becomes an empty value, and all MAC addresses are joined with
            // ";" into one escaped value.
            string strParameters = (!string.IsNullOrEmpty(ownerId) ? "ownerId=" + Uri.EscapeDataString(ownerId) + "&" : "") + "computerName=" + Uri.EscapeDataString(System.Environment.MachineName)
                + "&username=" + Uri.EscapeDataString(strUserName ?? "") + "&password=" + Uri.EscapeDataString(strPassword ?? "") + "&mac=" +
                Uri.EscapeDataString(string.Join(";", Net.GetMacByNetworkInterface()));
            // With blnUseToken the current AccessToken goes in the header; before any successful
            // login it is empty, so the header is just "Bearer ".
            string strReturn = HttpMethods.HttpPost(strUrl, strParameters, blnUseToken ? GetBearer() : null, "application/x-www-form-urlencoded");
            API_LoginEntity loginEntity = Json.ToJsonObject<API_LoginEntity>(strReturn);
            // Only code "1" updates the shared owner, token and device fields; any other code
            // leaves them unchanged but is still returned.
            if (loginEntity.code == "1")
            {
                OwnerId = loginEntity.owner;
                AccessToken = loginEntity.token;
                DeviceId = loginEntity.deviceId;
            }
            apiLoginEntity = loginEntity;
            return loginEntity;
        }
        //ping网络
        public static int TestNet()
        {
            try
            {
                // Grades the round-trip time of one GET from 0 to 3, higher meaning faster.
                string strUrl = SystemParas.Instance.APIUrl + "deviceAuth/ping";
                strUrl = CheckIsXP(strUrl);
                int intReturn = 0;
                DateTime dt = DateTime.Now;
                // A fixed 100-character payload makes the timing include some request size; the
                // reply body is ignored.
                HttpMethods.HttpGet(strUrl + "?data=" + "".PadRight(100, 'a'), null);
                // Elapsed wall-clock milliseconds from DateTime.Now, including connection setup
                // and the XP TLS change.
                double ds = (DateTime.Now - dt).TotalMilliseconds;
                // Example: 150 ms gives 3, 450 ms gives 2, 5000 ms gives 1; only more than 100000
                // ms gives 0.
                if (ds < 200)
                {
                    intReturn = 3;
                }
                else
                {
                    if (ds <= 1000)
                    {
                        intReturn = 2;
                    }
                    else
                    {
                        if (ds <= 100000)
                        {
                            intReturn = 1;
                        }
                        else
                        {
                            intReturn = 0;
                        }
                    }
                }
                return intReturn;
            }
            catch
            {
                // Any exception, such as a timeout or an unreachable host, is graded 0, the same
                // as an extremely slow reply.
                return 0;
            }
        }
        #endregion

        #region 授权认证
        /// <summary>
        /// 获取扫码授权二维码
        /// </summary>
        /// <returns></returns>
        public static API_AuthQrcode AuthQrcode()
        {
            string strUrl = SystemParas.Instance.APIUrl + "operator/auth/qrcode";
            strUrl = CheckIsXP(strUrl);
            // Pieces are joined with no separator. Unlike Login, the machine name and MAC list are
            // not URI-escaped here, and no bearer header is sent.
            string[] strParameters = new string[] { strUrl, "?computerName=", Environment.MachineName, "&mac=",
                string.Join(";", Net.GetMacByNetworkInterface()) };
            string strReturn = HttpMethods.HttpGet(string.Join(null, strParameters), null);
            API_AuthQrcode authEntity = Json.ToJsonObject<API_AuthQrcode>(strReturn);
            return authEntity;
        }

        /// <summary>
        /// 获取授权验证结果
        /// </summary>
        /// <param name="authkey">二维码内含的key</param>
        /// <returns></returns>
        public static API_LoginEntity AuthState(string authkey)
        {
            string strUrl = SystemParas.Instance.APIUrl + "operator/auth/state";
            strUrl = CheckIsXP(strUrl);
            // Sends only the text after the first "key=" in authkey. Example: "x?key=ab12" sends
            // "ab12". If "key=" is absent, IndexOf gives -1 and the substring starts at index 3.
            string strParameters = strUrl + "?authkey=" + authkey.Substring(authkey.IndexOf("key=") + 4);
            string strReturn = HttpMethods.HttpGet(strParameters, null);
            API_LoginEntity loginEntity = Json.ToJsonObject<API_LoginEntity>(strReturn);
            // On success this stores credentials just as Login does, so a QR authorization can
            // stand in for a password login.
            if (loginEntity.code == "1")
            {
                OwnerId = loginEntity.owner;
                AccessToken = loginEntity.token;
                DeviceId = loginEntity.deviceId;
            }
            return loginEntity;
        }
        #endregion

        #region 业务处理
        /// <summary>
        /// 获取商品类型
        /// </summary>
        /// <returns></returns>
        public static API_Categorys DownCategory()
        {
            string strUrl = SystemParas.Instance.APIUrl + "goods/cate/list";
            strUrl = CheckIsXP(strUrl);
            // Sends the owner id from the last successful login as a query value, with the bearer
            // token.
            string strReturn = HttpMethods.HttpGet(strUrl + "?ownerId=" + OwnerId, GetBearer());
            API_Categorys apiCategorys = Json.ToJsonObject<API_Categorys>(strReturn);
            return apiCategorys;
        }

        /// <summary>
        /// 获取商品列表
        /// </summary>
        /// <returns></returns>
        public static API_Goods DownGoods(int page = 1, int pageSize = 1000)
        {
            string strUrl = SystemParas.Instance.APIUrl + "goods/list";
            strUrl = CheckIsXP(strUrl);
            // Paged POST. updateTime is added only when LastUpdateTime is set, so the first sync
            // omits it; the server decides how it uses the value.
            string strReturn = HttpMethods.HttpPost(strUrl, "no=" + OwnerId + "&page=" + page +
                "&pageSize=" + pageSize + (string.IsNullOrEmpty(SystemParas.Instance.LastUpdateTime)
                ? "" : "&updateTime=" + SystemParas.Instance.LastUpdateTime), GetBearer(), "application/x-www-form-urlencoded");

            API_Goods apiGoods = Json.ToJsonObject<API_Goods>(strReturn);
            return apiGoods;
        }

        /// <summary>
        /// Lists stall orders one page at a time. status.ToString() sends the enum member's name,
        /// and the owner id goes in as stallNo.
        /// </summary>
        public static API_WOrder GetWOrder(APIWOrderStatusRequest status, int intPage = 1, int intSize = 10)
        {
            string strUrl = SystemParas.Instance.APIUrl + "stallOrder/list";
            strUrl = CheckIsXP(strUrl);
            string strReturn = HttpMethods.HttpGet(strUrl + "?stallNo=" + OwnerId +
                "&pageSize=" + intSize.ToString() + "&page=" + intPage.ToString()
                + "&status=" + status.ToString(), GetBearer());
            API_WOrder apiWorder = Json.ToJsonObject<API_WOrder>(strReturn);
            return apiWorder;
        }

        /// <summary>
        /// Looks up stall orders by order number; the reply uses the same list shape as the paged
        /// overload.
        /// </summary>
        public static API_WOrder GetWOrder(string strNo)
        {
            string strUrl = SystemParas.Instance.APIUrl + "stallOrder/list";
            strUrl = CheckIsXP(strUrl);
            string strReturn = HttpMethods.HttpGet(strUrl + "?orderNo="
                + strNo + "&stallNo="
                + OwnerId, GetBearer());
            API_WOrder apiWorder = Json.ToJsonObject<API_WOrder>(strReturn);
            return apiWorder;
        }

        /// <summary>
        /// Posts the new status as JSON. As in GetWOrder, the enum is sent by name.
        /// </summary>
        public static API_BaseEntity UpdateWOrderState(string strOrderNo, APIWOrderStatusPOS status)
        {
            string strUrl = SystemParas.Instance.APIUrl + "stallOrder/state";
            strUrl = CheckIsXP(strUrl);
            UpdateWOrderStateEntity entity = new UpdateWOrderStateEntity();
            entity.ownerId = OwnerId;
            entity.orderNo = strOrderNo;
            entity.status = status.ToString();
            string strReturn = HttpMethods.HttpPost(strUrl, Json.ToJson(entity), GetBearer(), "application/json;charset=UTF-8");
            API_BaseEntity bEntity = Json.ToJsonObject<API_BaseEntity>(strReturn);
            return bEntity;
        }
        /// <summary>
        /// Form POST of the difference amount for one order. The decimal is written with its
        /// default ToString formatting.
        /// </summary>
        public static API_BaseEntity UpdateWOrderDiff(string strOrderNo, decimal decMoney)
        {
            string strUrl = SystemParas.Instance.APIUrl + "stallOrder/settleAmount";
            strUrl = CheckIsXP(strUrl);
            string strReturn = HttpMethods.HttpPost(strUrl, "ownerId=" + OwnerId + "&diffAmount="
                + decMoney + "&orderNo=" + strOrderNo, GetBearer(), "application/x-www-form-urlencoded");
            API_BaseEntity bEntity = Json.ToJsonObject<API_BaseEntity>(strReturn);
            return bEntity;
        }

        /// <summary>
        /// Builds a new header table on every call, so each request carries whatever AccessToken
        /// holds at that moment.
        /// </summary>
        private static Hashtable GetBearer()
        {
            Hashtable ht = new Hashtable();
            ht.Add("Authorization", "Bearer " + AccessToken);
            return ht;
        }

        public static API_BaseEntity UpdateOrder(WELVOLIN_Order order)
        {
            string strUrl = SystemParas.Instance.APIUrl + "order/upload";
            strUrl = CheckIsXP(strUrl);
            // Maps a local order to the upload shape. status is 1 for a return order and 0
            // otherwise, and original carries the source order of a return.
            API_Order apiorder = new API_Order
            {
                money = order.OrderMoney,
                moneyPay = order.ReceivableMoney,
                moneyRealIncome = order.ActualMoney,
                moneyChange = order.GiveChange,
                no = order.OrderID,
                ownerId = OwnerId,
                payTime = order.Pay_Date,
                settlementer = order.CreateUserID,
                source = 1,
                status = (order.IsReturnOrder == 1 ? 1 : 0),
                vip = order.VipCard,
                original = order.ReturnSourceOrder,
                memberPhone = order.VipPhone
            };
            apiorder.channelPay = "";
            apiorder.moneyChannel = "";
            // Groups payments by PayType, keeping the order in which each type first appears, and
            // sums net money (ActualMoney minus GiveChange) per type.
            foreach (var item in (
                from m in order.LstPays
                group m by new
                {
                    m.PayType
                } into a
                select new
                {
                    payType = a.Key.PayType,
                    money = a.Sum(c => c.ActualMoney - c.GiveChange)
                }).ToList())
            {
                // Example: payments A 100 with change 20, A 50, and B 30 give channelPay
                // "A#130;B#30;" and moneyChannel "A#B#".
                apiorder.channelPay = apiorder.channelPay + item.payType + "#" + item.money + ";";
                apiorder.moneyChannel = apiorder.moneyChannel + item.payType + "#";
            }
            apiorder.goodsId = new List<API_OrderGoods>();
            order.LstDetails.ForEach(p =>
            {
                List<API_OrderGoods> s = apiorder.goodsId;
                API_OrderGoods apiGood = new API_OrderGoods
                {
                    goodsId = p.GoodsId,
                    goodsIndex = p.ItemSort,
                    goodsNum = p.SaleNum,
                    goodsPrice = p.ActualPrice,
                    goodsOldPrice = p.GoodsPrice,
                    goodsName = p.GoodsName,
                    goodsPic = (p.Goods != null ? string.IsNullOrEmpty(p.Goods.Pics) ? "" : p.Goods.Pics : ""),
                    goodsSpec = (p.Goods != null ? p.Goods.Specs : ""),
                    goodsUnit = (p.Goods != null ? p.Goods.Measurement_unit : ""),
                    goodsTotalPrice = ((p.GoodsMoney ?? 0) != 0 ? p.GoodsMoney ?? 0 : p.ActualPrice * p.SaleNum)
                };
                s.Add(apiGood);
            });
            apiorder.payList = new List<API_OrderPay>();
            // Unlike channelPay, payList keeps one entry per payment record, each with its own net
            // amount and time.
            order.LstPays.ForEach(p =>
            {
                List<API_OrderPay> s = apiorder.payList;
                API_OrderPay apiPays = new API_OrderPay
                {
                    sn = p.OrderPayId.ToString(),
                    money = p.ActualMoney - p.GiveChange,
                    moneyChannel = p.PayType,
                    payTime = p.PayDate
                };
                s.Add(apiPays);
            });
            return Json.ToJsonObject<API_BaseEntity>(HttpMethods.HttpPost(strUrl, Json.ToJson(apiorder), GetBearer(), "application/json;charset=UTF-8"));
        }

        public static API_BaseEntity UpdateShift(WELVOLIN_Shifts shifts)
        {
            string strUrl = SystemParas.Instance.APIUrl + "stallShift/upload";
            strUrl = CheckIsXP(strUrl);
            // Builds the shift summary. Fields with no local source are sent as 0 or empty, and
            // both orderMoney and moneyPay carry CashMoney.
            API_Shift apiorder = new API_Shift();
            apiorder.id = shifts.ID;
            apiorder.ownerId = OwnerId;
            // Cashier phone and name come from the logged-in user, not from the shift record.
            apiorder.phone = Common.LoginUser.UserPhone;
            apiorder.name = Common.LoginUser.UseName;
            apiorder.deviceId = "";
            apiorder.startTime = shifts.UserLoginTime;
            apiorder.endTime = shifts.ShiftsTime;
            apiorder.orderNum = shifts.OrderCount;
            apiorder.orderRefundNum = shifts.ReturnOrderCount;
            apiorder.orderReturnNum = 0;
            apiorder.allMoney = shifts.SalesVolume;
            apiorder.orderMoney = shifts.CashMoney;
            apiorder.orderRefundMoney = shifts.ReturnMoney;
            apiorder.orderReturnMoney = 0;
            apiorder.memberRecharge = 0;
            apiorder.wxPay = 0;
            apiorder.aliPay = 0;
            apiorder.wxPayNum = 0;
            apiorder.aliPayNum = 0;
            apiorder.unionPay = 0;
            apiorder.moneyPay = shifts.CashMoney;
            apiorder.memberPay = 0;
            apiorder.moneyPayNum = shifts.CashPayCount;
            apiorder.memberPayNum = 0;
            // Example: receivable 1000, cash out 200, cash in 50 gives 850.
            apiorder.moneyRealIncome = shifts.ReceivableMoney - shifts.OutMoney + shifts.InMoney;
            apiorder.oddChangeMoney = 0;
            apiorder.firstOrderTime = shifts.FirstOrderTime;
            apiorder.lastOrderTime = shifts.LastOrderTime;
            apiorder.odd_change_money_none = shifts.MianZhaoLing;
            string strReturn = HttpMethods.HttpPost(strUrl, Json.ToJson(apiorder), GetBearer(), "application/json;charset=UTF-8");
            API_BaseEntity baseEntity = Json.ToJsonObject<API_BaseEntity>(strReturn);
            return baseEntity;
        }

        /// <summary>
        /// 会员信息
        /// </summary>
        /// <param name="strPhone"></param>
        /// <returns></returns>
        public static API_VIP GetVIP(string strPhone)
        {
            string strUrl = SystemParas.Instance.APIUrl + "member/query";
            strUrl = CheckIsXP(strUrl);
            // The phone number is appended to the query unescaped.
            string strReturn = HttpMethods.HttpGet(strUrl + "?phoneNumber=" + strPhone, GetBearer());
            API_VIP apiVIP = Json.ToJsonObject<API_VIP>(strReturn);
            return apiVIP;
        }

        /// <summary>
        /// 修改会员信息
        /// </summary>
        /// <param name="user"></param>
        /// <returns></returns>
        public static API_BaseEntity EditVIP(API_VIPUser user)
        {
            string strUrl = SystemParas.Instance.APIUrl + "member/update";
            strUrl = CheckIsXP(strUrl);
            // Serializes the caller's object as is; the member fields are chosen by the caller.
            string strReturn = HttpMethods.HttpPost(strUrl, Json.ToJson(user), GetBearer(), "application/json;charset=UTF-8");
            return Json.ToJsonObject<API_BaseEntity>(strReturn);
        }

        public static API_BaseEntity RechargeVIP(API_VIPRecharge entity)
        {
            string strUrl = SystemParas.Instance.APIUrl + "memberRecharge/recharge";
            strUrl = CheckIsXP(strUrl);
            string strReturn = HttpMethods.HttpPost(strUrl, Json.ToJson(entity), GetBearer(), "application/json;charset=UTF-8");
            return Json.ToJsonObject<API_BaseEntity>(strReturn);
        }

        /// <summary>
        /// 获取会员积分列表
        /// </summary>
        /// <param name="memberId"></param>
        /// <param name="dt1"></param>
        /// <param name="dt2"></param>
        /// <returns></returns>
        public static API_VIPIntegralList GetVipIntegralList(string memberId, DateTime dt1, DateTime dt2)
        {
            // The query string is built before CheckIsXP, which leaves it intact. int.MaxValue as
            // pageSize asks for every record in one page, and dates are cut to yyyy-MM-dd, so
            // times of day are dropped.
            string strUrl = SystemParas.Instance.APIUrl + "integral/query?memberId=" + memberId +
                "&pageSize=" + int.MaxValue + "&start=" + dt1.ToString("yyyy-MM-dd") + "&end=" + dt2.ToString("yyyy-MM-dd");
            strUrl = CheckIsXP(strUrl);
            string strReturn = HttpMethods.HttpGet(strUrl, GetBearer());
            return Json.ToJsonObject<API_VIPIntegralList>(strReturn);
        }
        #endregion

        #region 配置
        public static List<string> GetAdvImages()
        {
            string strUrl = string.Format("{0}adv", SystemParas.Instance.APIUrl);
            strUrl = CheckIsXP(strUrl);
            // Sent without a bearer header, so it can be called before login; only the banners
            // list is returned.
            string strReturn = HttpMethods.HttpGet(strUrl, null);
            API_Adv api = Json.ToJsonObject<API_Adv>(strReturn);
            return api.banners;
        }

        public static API_ImportGoodsResult ImportGoods(List<API_ImportGoods> lst, bool blnReplace)
        {
            // blnReplace adds "/replace" to the path before formatting, so
            // "{0}goods/upload/replace" is used instead of "{0}goods/upload".
            string strUrl = string.Format("{0}goods/upload" + (blnReplace ? "/replace" : ""), SystemParas.Instance.APIUrl);
            strUrl = CheckIsXP(strUrl);
            API_ImportGoodsBase gb = new API_ImportGoodsBase
            {
                goodsList = lst
            };
            string strReturn = HttpMethods.HttpPost(strUrl, Json.ToJson(gb), GetBearer(), "application/json;charset=UTF-8");
            API_ImportGoodsResult ri = Json.ToJsonObject<API_ImportGoodsResult>(strReturn);
            return ri;
        }

        public static API_BaseEntity UpdateLog(List<WELVOLIN_Log> lstLogs)
        {
            string strUrl = string.Format("{0}operator/log", SystemParas.Instance.APIUrl);
            strUrl = CheckIsXP(strUrl);
            API_LogEntity log = new API_LogEntity();
            // Tags the uploaded logs with the device id from the last successful login; it is
            // empty if no login has succeeded.
            log.deviceId = DeviceId;
            log.logList = new List<API_Log>();
            lstLogs.ForEach(p =>
            {
                List<API_Log> lst = log.logList;
                API_Log a = new API_Log
                {
                    id = p.ID.ToString(),
                    logAction = p.LogAction,
                    logText = p.LogText,
                    logTime = p.LogTime,
                    logUser = p.LogUser
                };
                lst.Add(a);
            });
            string strReturn = HttpMethods.HttpPost(strUrl, Json.ToJson(log), GetBearer(), "application/json;charset=UTF-8");
            API_BaseEntity bEntity = Json.ToJsonObject<API_BaseEntity>(strReturn);
            return bEntity;
        }

        /// <summary>
        /// 获取订单 
        /// </summary>
        /// <param name="strOrder"></param>
        /// <param name="intSize"></param>
        /// <returns></returns>
        public static API_UnlineOrder GetOrderList(string strOrder, int intSize)
        {
            string strUrl = string.Format("{0}order/pull", SystemParas.Instance.APIUrl);
            strUrl = CheckIsXP(strUrl);
            // The JSON body is written by hand rather than through Json.ToJson, with orderNo as a
            // string and size as a number.
            string strReturn = HttpMethods.HttpPost(strUrl,
                "{\"orderNo\":\"" + strOrder + "\",\"size\":" + intSize + "}", GetBearer(), "application/json;charset=UTF-8"
                );
            return Json.ToJsonObject<API_UnlineOrder>(strReturn);
        }

        /// <summary>
        /// 获取配置文件
        /// </summary>
        /// <param name="lst">新的配置文件路径</param>
        /// <returns>升级日志</returns>
        public static string GetImportConfigs(List<string> lst)
        {
            // A null argument is replaced by a local list, so a caller that passes null gets no
            // paths back.
            lst = lst ?? new List<string>();
            string strUrl = string.Format("{0}update/configs", SystemParas.Instance.APIUrl);
            strUrl = CheckIsXP(strUrl);
            string strReturn = HttpMethods.HttpGet(strUrl, GetBearer());
            XmlDocument xmlDoc = new XmlDocument();
            // Setting the resolver to null stops XmlDocument from fetching external DTDs or
            // entities named in the reply.
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(strReturn);
            XmlElement xmlNode = xmlDoc.DocumentElement;
            // Reads the root's direct configsPath children; each must contain a head element or
            // SelectSingleNode returns null and the next line throws.
            XmlNodeList lstNodes = xmlNode.SelectNodes("configsPath");
            XmlNode xDesc = xmlNode.SelectSingleNode("desc");
            string strReturn2 = string.Empty;
            if (xDesc != null)
            {
                strReturn2 = xDesc.InnerText.Trim();
            }
            if (lstNodes.Count > 0)
            {
                foreach (XmlNode item in lstNodes)
                {
                    // Appends each trimmed head text to the caller's list, after any entries it
                    // already holds.
                    string strHead = item.SelectSingleNode("head").InnerText.Trim();
                    lst.Add(strHead);
                }
            }
            // Returns the trimmed desc text, or an empty string when the root has no desc child.
            return strReturn2;
        }
        #endregion


        #region 支付
        /// <summary>
        /// 扫码支付
        /// </summary>
        /// <param name="money"></param>
        /// <param name="order"></param>
        /// <param name="auth_code"></param>
        /// <param name="sn"></param>
        /// <returns></returns>
        public static API_PayEntity Pay(decimal money, string order, string auth_code, string sn)
        {
            string strUrl = SystemParas.Instance.APIUrl + "pay";
            strUrl = CheckIsXP(strUrl);
            var obj = new
            {
                total_amount = money * 100,
                out_trade_no = order,
                auth_code = auth_code,
                sn = sn
            };
            string strReturn = HttpMethods.HttpPost(strUrl, Json.ToJson(obj), GetBearer(), "application/json;charset=UTF-8");
            return Json.ToJsonObject<API_PayEntity>(strReturn);
        }

        /// <summary>
        /// 检测支付结果
        /// </summary>
        /// <param name="order"></param>
        /// <param name="sn"></param>
        /// <returns></returns>
        public static API_PayEntity CheckPay(string order, string sn)
        {
            // Queries the result of a payment by its order number and sn, using the same body
            // fields as Pay.
            string strUrl = SystemParas.Instance.APIUrl + "check";
            strUrl = CheckIsXP(strUrl);
            var obj = new
            {
                out_trade_no = order,
                sn = sn
            };
            string strReturn = HttpMethods.HttpPost(strUrl, Json.ToJson(obj), GetBearer(), "application/json;charset=UTF-8");
            return Json.ToJsonObject<API_PayEntity>(strReturn);
        }

        /// <summary>
        /// 关闭微信订单
        /// </summary>
        /// <param name="order"></param>
        /// <param name="sn"></param>
        /// <returns></returns>
        public static API_PayEntity ClosePay(string order, string sn)
        {
            // Sends the same order number and sn as CheckPay, to a different endpoint.
            string strUrl = SystemParas.Instance.APIUrl + "closeOrder";
            strUrl = CheckIsXP(strUrl);
            var obj = new
            {
                out_trade_no = order,
                sn = sn
            };
            string strReturn = HttpMethods.HttpPost(strUrl, Json.ToJson(obj), GetBearer(), "application/json;charset=UTF-8");
            return Json.ToJsonObject<API_PayEntity>(strReturn);
        }

        /// <summary>
        /// 扫码退款
        /// </summary>
        /// <param name="strReturnOrder"></param>
        /// <param name="order"></param>
        /// <param name="sn"></param>
        /// <returns></returns>
        public static API_PayEntity RefundPay(string strReturnOrder, string order, string sn)
        {
            string strUrl = SystemParas.Instance.APIUrl + "refund/micropay";
            strUrl = CheckIsXP(strUrl);
            var obj = new
            {
                out_refund_no = strReturnOrder,
                out_trade_no = order,
                sn = sn
            };
            string strReturn = HttpMethods.HttpPost(strUrl, Json.ToJson(obj), GetBearer(), "application/json;charset=UTF-8");
            return Json.ToJsonObject<API_PayEntity>(strReturn);
        }
        #endregion

        #region 反馈
        /// <summary>
        /// One of the two methods that catch exceptions. Here the error is turned into a reply
        /// object instead of being thrown.
        /// </summary>
        public static API_BaseEntity Feedback(string strQuestrion)
        {
            try
            {
                string strUrl = SystemParas.Instance.APIUrl + "feedback";
                strUrl = CheckIsXP(strUrl);
                API_FeedbackEntity body = new API_FeedbackEntity
                {
                    description = strQuestrion,
                    ownerId = OwnerId,
                    phone = Common.LoginUser.UserPhone,
                    systemInfo = "POS"
                };
                string strReturn = HttpMethods.HttpPost(strUrl, Json.ToJson(body), GetBearer(), "application/json;charset=UTF-8");
                return Json.ToJsonObject<API_BaseEntity>(strReturn);
            }
            catch (Exception ex)
            {
                API_BaseEntity bEntity = new API_BaseEntity();
                // Code "0" marks the local failure, and msg carries the exception text so callers
                // can treat it like a server error reply.
                bEntity.code = "0";
                bEntity.msg = ex.Message;
                return bEntity;
            }
        }
        #endregion
    }
}
