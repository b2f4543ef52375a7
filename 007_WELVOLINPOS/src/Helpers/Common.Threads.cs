/*
 * Wraps the upload routines as named thread entry points and holds the routine that deletes old
 * records already saved to the cloud.
 */
using System;
using SqlSugar;
using WELVOLIN.Bll;
using WELVOLIN.Common.Loger;
using WELVOLIN.Common.Sys;
using WELVOLIN.Models;
using WELVOLIN.Utils;

namespace WELVOLIN.POS.Helpers
{
    /// <summary>
    /// The background threads that Common.PickupPrint and Common.OrderEvents start under these names; their bodies
    /// stand in Common.CloudUpload under other names (慢速上传, 快速上传, 上传班次).
    /// </summary>
    public partial class Common
    {
        private static void UpdateLogThread()
        {
            执行慢速();
        }

        private static void UploadOrdererThread()
        {
            执行快速上传();
        }

        private static void UpdateShiftsThread()
        {
            上传班次();
        }

        /// <summary>
        /// 自动清理数据：删除 Operation_AutoClearDataTime 个月以前、已上传云端的日志和订单（含明细、支付）
        /// </summary>
        private static void CleateDataThreadObjMethod()
        {
            try
            {
                int months = Ext.ToInt(SystemParas.Instance.Operation_AutoClearDataTime);
                // A setting of zero, negative or non-numeric turns clean-up off.
                if (months <= 0)
                    return;
                // The cutoff is the current time minus the configured months, formatted as text
                // for comparison with the stored timestamps.
                string before = DateTime.Now.AddMonths(-months).ToString("yyyy-MM-dd HH:mm:ss");
                var dal = new BaseBll<WELVOLIN_Log>().m_dalBase;
                dal.ExecuteBySql("DELETE FROM WELVOLIN_Log WHERE IsSaveCloud=1 AND LogTime<@before", new[] { new SugarParameter("@before", before) });
                string orders = "SELECT OrderID FROM WELVOLIN_Order WHERE IsSaveCloud=1 AND CreateTime<@before";
                // Detail and payment rows are deleted before their orders because they are found
                // through the order subquery. If the orders went first, the subquery would match
                // nothing and the child rows would stay.
                dal.ExecuteBySql("DELETE FROM WELVOLIN_Order_Detail WHERE OrderID IN (" + orders + ")", new[] { new SugarParameter("@before", before) });
                dal.ExecuteBySql("DELETE FROM WELVOLIN_Order_PayList WHERE OrderID IN (" + orders + ")", new[] { new SugarParameter("@before", before) });
                dal.ExecuteBySql("DELETE FROM WELVOLIN_Order WHERE IsSaveCloud=1 AND CreateTime<@before", new[] { new SugarParameter("@before", before) });
            }
            catch (Exception ex)
            {
                // Errors are only logged, so a failed clean-up never stops the thread's caller.
                LogFactory.FileLoger.WriteError("CleateData", ex);
            }
        }
    }
}
