/*
 * Saves which goods have been downloaded to a weighing scale, with each item's scale price, and
 * clears that list. SaveDownLoad writes every dictionary entry as one row per scale and goods
 * pair, updating an existing row or inserting a new one. ClearDownLoad deletes every row for the
 * scale. Each method creates its own data-access object, opens a transaction, commits after its
 * writes, rolls back on an exception and closes the connection in finally. The ids are put into
 * SQL filters after EscapeSql doubles their single quotes.
 */
using System;
using System.Collections.Generic;
using WELVOLIN.Models;
using WELVOLIN.Utils;

namespace WELVOLIN.Bll
{
    public class WeightScaleDownloadBll : BaseBll<WELVOLIN_WeightScaleDownload>
    {
        /// <summary>
        /// 保存改称重磅秤的下载商品
        /// </summary>
        /// <param name="weightID"></param>
        /// <returns></returns>
        public ExcuteResultMsg<bool> SaveDownLoad(string weightID, Dictionary<string, decimal> lstGoodsIDs)
        {
            try
            {
                m_blnUseTran = false;
                // Each call gets a new data-access object, so the transaction and the CloseDB in
                // finally act on the connection made here.
                m_dalBase = new Dal.BaseDal<WELVOLIN_WeightScaleDownload>(false);
                this.m_dalBase.BeginTran();
                foreach (KeyValuePair<string, decimal> item in lstGoodsIDs)
                {
                    var model = new WELVOLIN_WeightScaleDownload()
                    {
                         WeightScaleID = weightID,
                         GoodsID = item.Key,
                         GoodsLastModifyTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                         ScalePrice = item.Value,
                    };
                    // Update is tried first. If it returns false for this scale and goods pair,
                    // the row is inserted. For example, with {"A": 1.5, "B": 2}, where only A
                    // already exists, A gets its new price and B is added.
                    if (!m_dalBase.Update(model, $@"WeightScaleID='{EscapeSql(weightID)}' AND GoodsID='{EscapeSql(item.Key)}'"))
                    {
                        m_dalBase.Insert(model);
                    }
                }
                this.m_dalBase.CommitTran();
                return ExcuteMessage.Sucess(true);
            }
            catch (Exception ex)
            {
                // Rolling back drops the rows already written for earlier items, so a failed save
                // leaves none of this batch behind.
                this.m_dalBase.RollbackTran();
                return ExcuteMessage.ErrorOfException(ex, false);
            }
            finally
            {
                this.m_dalBase.CloseDB();
            }
        }

        /// <summary>
        /// 清空该磅秤的下载信息
        /// </summary>
        /// <param name="weightID"></param>
        /// <returns></returns>
        public ExcuteResultMsg<bool> ClearDownLoad(string weightID)
        {
            try
            {
                m_blnUseTran = false;
                m_dalBase = new Dal.BaseDal<WELVOLIN_WeightScaleDownload>(false);
                this.m_dalBase.BeginTran();
                m_dalBase.Delete($@"WeightScaleID='{EscapeSql(weightID)}'");
                this.m_dalBase.CommitTran();
                return ExcuteMessage.Sucess(true);
            }
            catch (Exception ex)
            {
                this.m_dalBase.RollbackTran();
                return ExcuteMessage.ErrorOfException(ex, false);
            }
            finally
            {
                this.m_dalBase.CloseDB();
            }
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside the quoted filter, for example ab'c
        /// becomes ab''c. A null value is returned as null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
