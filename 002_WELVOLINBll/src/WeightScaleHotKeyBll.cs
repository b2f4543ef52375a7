/*
 * Replaces the hot-key layout of a weighing scale. In one transaction it deletes all of the
 * scale's hot-key rows, then inserts one row for each dictionary entry, mapping a key index to a
 * goods code. An empty dictionary leaves the scale with no hot keys. If an exception is thrown,
 * the rollback keeps the previous layout. The connection is closed in finally.
 */
using System;
using System.Collections.Generic;
using WELVOLIN.Models;
using WELVOLIN.Utils;

namespace WELVOLIN.Bll
{
    public class WeightScaleHotKeyBll : BaseBll<WELVOLIN_WeightScaleHotKey>
    {
        /// <summary>
        /// 保存快捷键
        /// </summary>
        /// <param name="lst"></param>
        /// <returns></returns>
        public ExcuteResultMsg<bool> SaveHotKey(string weightID, Dictionary<int, string> lst)
        {
            try
            {
                m_blnUseTran = false;
                m_dalBase = new Dal.BaseDal<WELVOLIN_WeightScaleHotKey>(false);
                this.m_dalBase.BeginTran();
                // Deleting first removes indices that are no longer assigned. Dictionary keys are
                // unique, so no index is inserted twice.
                m_dalBase.Delete($@"WeightScaleID='{EscapeSql(weightID)}'");
                foreach (KeyValuePair<int, string> item in lst)
                {
                    var model = new WELVOLIN_WeightScaleHotKey()
                    {
                        WeightScaleID = weightID,
                        GoodsCode = item.Value,
                        HotKeyIndex = item.Key
                    };
                    m_dalBase.Insert(model);
                }
                this.m_dalBase.CommitTran();
                return ExcuteMessage.Sucess(true);
            }
            catch (Exception ex)
            {
                // Undoes the delete together with any inserts already made, so the old hot keys
                // remain.
                this.m_dalBase.RollbackTran();
                return ExcuteMessage.ErrorOfException(ex, false);
            }
            finally
            {
                this.m_dalBase.CloseDB();
            }
        }

        /// <summary>
        /// Doubles single quotes before weightID is put into the filter.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
