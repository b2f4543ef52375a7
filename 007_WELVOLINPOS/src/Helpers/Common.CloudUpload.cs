/*
 * Runs background loops that push local records still flagged IsSaveCloud=0 to the platform
 * through APIHelper: logs in batches of up to 10, and orders and shifts one at a time. Each pass
 * queries, waits and retries when nothing is found, and uploads. A response code of "0" leaves the
 * rows unmarked for retry. Otherwise IsSaveCloud is set to 1 and saved, so the rows are not picked
 * again. Exceptions are logged and followed by a 10-second wait. Other helpers read an API name
 * attribute, align the local clock with server time, and rebuild the goods image table.
 */
using WELVOLIN.Bll;
using WELVOLIN.Controls;
using WELVOLIN.Controls.Controls;
using WELVOLIN.Dal;
using WELVOLIN.Models;
using WELVOLIN.Utils;
using WELVOLIN.Common.Loger;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace WELVOLIN.POS.Helpers
{
    public partial class Common
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void 执行慢速()
        {
            慢速主程序();
        }

        /// <summary>
        /// Returns the hot key's Sort value, which may be null, in a form usable as an ordering
        /// key.
        /// </summary>
        static int? GetHotKeySort(WELVOLIN_HotKey p)
        {
            return p.Sort;
        }

        #region 慢速上传
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void 慢速主程序()
        {
            BaseBll<WELVOLIN_Log> lcLogBll = null;
            lcLogBll = new BaseBll<WELVOLIN_Log>();
            // The stop flag is checked only at the top of each pass, so after it is set the loop
            // can still sit in a WaitOne for up to 10 seconds unless the handle is signalled.
            while (!FAGAHNMBJJEJKBIBNEKGKFLIGCNGEBKEDNME)
            {
                try
                {
                    //获取本地信息，传送到平台上（企业）
                    ExcuteResultMsg<List<WELVOLIN_Log>> rResult = lcLogBll.Search("IsSaveCloud=0", null, 10);
                    // A null result, an empty list and a non-success code are all treated as
                    // nothing to upload, and the loop waits up to 10 seconds before querying
                    // again.
                    if (rResult == null || rResult.Result == null || rResult.Result.Count <= 0 || rResult.ExcuteResult != Utils.ResultCode.成功)
                    {
                        CAIPMEKFEJPLGNMPHBGBFMBNNLIFDDEHCFGN.WaitOne(10000);
                        continue;
                    }
                    //使用Http代传过去
                    API_BaseEntity lcUpdateResult = APIHelper.UpdateLog(rResult.Result);

                    // On code "0" the batch stays flagged IsSaveCloud=0, so the same rows are
                    // queried and resent after about one second.
                    if (lcUpdateResult.code == "0")
                    {
                        CAIPMEKFEJPLGNMPHBGBFMBNNLIFDDEHCFGN.WaitOne(1000);
                        continue;

                    }
                    // Rows are marked only after the upload response. If UpdateLst throws, the
                    // catch block runs and the same logs are uploaded again on a later pass.
                    rResult.Result.ForEach(P => {
                        P.IsSaveCloud = 1;
                    });
                    lcLogBll.UpdateLst(rResult.Result);
                }
                catch (Exception e)
                {
                    LogFactory.FileLoger.WriteError("Common-慢速上传-Exception", e);
                    CAIPMEKFEJPLGNMPHBGBFMBNNLIFDDEHCFGN.WaitOne(10000);
                }
            }
        }

        #endregion

        #region 快速传入
        static void 执行快速上传()
        {
            OrderBll lcOrderBll = null;
            lcOrderBll = new OrderBll();
            // Works like the log loop, but the query limit of 1 means each pass handles only
            // Result[0].
            while (!AJLEMJBBOKAJDBCIGKMJLFNLIBDJDAHMPAFN)
            {
                try
                {
                    //获取本地信息，传送到平台上（企业）
                    ExcuteResultMsg<List<WELVOLIN_Order>> rResult = lcOrderBll.SearchOrder("IsSaveCloud=0", 1);
                    if (rResult == null || rResult.Result == null || rResult.Result.Count <= 0 || rResult.ExcuteResult != Utils.ResultCode.成功)
                    {
                        ILNJHKLJEFBKKNCBEMGFGHKEKAMKANCKCPOC.WaitOne(10000);
                        continue;
                    }
                    API_BaseEntity lcUpdateResult = APIHelper.UpdateOrder(rResult.Result[0]);
                    if (lcUpdateResult.code == "0")
                    {
                        // The order ID is logged so a record that is repeatedly rejected can be
                        // traced, since it will be resent every second.
                        LogFactory.FileLoger.WriteError("快速上传失败(" + rResult.Result[0].OrderID + ") " + lcUpdateResult.code + ":" + lcUpdateResult.msg);
                        ILNJHKLJEFBKKNCBEMGFGHKEKAMKANCKCPOC.WaitOne(1000);
                        continue;
                        
                    }
                    rResult.Result[0].IsSaveCloud = 1;
                    lcOrderBll.Update(rResult.Result[0]);
                }
                catch (Exception e)
                {
                    LogFactory.FileLoger.WriteError("Common-快速上传-Exception", e);
                    ILNJHKLJEFBKKNCBEMGFGHKEKAMKANCKCPOC.WaitOne(10000);
                }
            }
        }
        #endregion
        #region 上传班次
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void 上传班次()
        {
            ShiftsBll lcShiftsBll = new ShiftsBll();
            // Unlike the other loops, this one has no stop flag and runs for the life of the
            // process.
            while (true)
            {
                try
                {
                    //获取本地信息，传送到平台上（企业）
                    WELVOLIN_Shifts rResult = lcShiftsBll.SelectEntityByWhere("IsSaveCloud=0");
                    // SelectEntityByWhere yields a single pending shift or null. Shifts are
                    // checked every 60 seconds rather than every 10.
                    if (rResult == null)
                    {
                        FJCNCDLEIDONIENENPKFDNIFGPPAONLEDBGA.WaitOne(60000);
                        continue;
                    }
                    //使用Http代传过去
                    API_BaseEntity lcUpdateResult =APIHelper.UpdateShift(rResult);

                    if (lcUpdateResult.code == "0")
                    {
                        LogFactory.FileLoger.WriteError("Common-上传班次-Exception " + lcUpdateResult.msg);
                        FJCNCDLEIDONIENENPKFDNIFGPPAONLEDBGA.WaitOne(1000);
                        continue;

                    }
                    rResult.IsSaveCloud = 1;
                    lcShiftsBll.Update(rResult);
                }
                catch (Exception e)
                {
                    LogFactory.FileLoger.WriteError("Common-上传班次-Exception", e);
                    FJCNCDLEIDONIENENPKFDNIFGPPAONLEDBGA.WaitOne(10000);
                }
            }
        }

        #endregion

        
        #region 32位验证字符
        static string Get32ValidatParm(Type t)
        {
            // Requires t to carry the API name attribute, because the result of GetCustomAttribute
            // is used directly. Both configured marker strings are removed from the attribute's
            // text.
            return  t.GetCustomAttribute(APIHelper.API_NAME_ATTR, true).ToString().Replace(APIHelper.API_NAME_ATTR_CONST, "").Replace(APIHelper.API_NAME_ATTR_COVEY, "");
        }


        /// <summary>
        /// 修改系统时间
        /// </summary>
        static void UPSysteLine () {
            DateTime dt = APIHelper.GetDateTime();
            SYSTEMTIME st = new SYSTEMTIME();
            // For example, a local clock 75 seconds ahead gives a TotalSeconds of -75; its
            // absolute value exceeds 60, so the clock is reset. A 45-second drift leaves it
            // unchanged.
            TimeSpan ts = dt - DateTime.Now;
            if (Math.Abs(ts.TotalSeconds) > 60)
            {
                st = new SYSTEMTIME();
                // The server time is converted into the SYSTEMTIME layout before it is passed by
                // reference to SetLocalTime.
                st.FromDateTime(dt);
                SetLocalTime(ref st);
            }
        }
        #endregion

        #region 拆分图片数据
        /// <summary>
        /// 拆分图片数据
        /// </summary>
        /// <returns></returns>
        static void Seperate()
        {
            GoodsBll lcInnerBll = new GoodsBll();
            List<string> lcSql = new List<string>();
            // The table is emptied first so the three inserts rebuild it from scratch. The fifth
            // column (1, 2 or 3) records which source table each row came from.
            lcSql.Add("DELETE FROM dbo.WELVOLIN_Dp_GoodsImage");
            lcSql.Add("INSERT INTO WELVOLIN_Dp_GoodsImage SELECT deee_id,deee_mcode,deee_size,deee_path,1,deee_addtime,GETDATE() FROM WELVOLINWinnis.dbo.WELVOLIN_DP_Goods_Erweima_Info" + "");
            lcSql.Add("INSERT INTO WELVOLIN_Dp_GoodsImage SELECT hdr_id,hdr_mcode,hdr_size,hdr_path,2,hdr_addtime,GETDATE() FROM WELVOLINWinnis.dbo.WELVOLIN_DP_Goods_Header_Info" + "");
            // This source has no add-time column, so GETDATE() fills both time columns.
            lcSql.Add("INSERT INTO WELVOLIN_Dp_GoodsImage SELECT dpgm_id,dpgm_mcode,dpgm_size,dpgm_path,3,GetDate(),GETDATE() FROM WELVOLINWinnis.dbo.WELVOLIN_DP_Goods_Main_Info" + "");
            // Each statement runs on its own. A failure is logged and the remaining statements
            // still execute.
            foreach (string s in lcSql) {
                try
                {
                    lcInnerBll.m_dalBase.ExecuteBySql(s);
                }
                catch (Exception e) {
                    LogFactory.FileLoger.WriteError("Common-Seperate-Exception-", e);
                }
            }
        }

        #endregion
    }
}
