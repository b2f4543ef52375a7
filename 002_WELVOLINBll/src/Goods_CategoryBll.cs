/*
 * Upserts a batch of goods categories keyed by CategoryID inside one transaction. A null or empty
 * list returns success at once, and any exception rolls back the whole batch and returns an error
 * result.
 */
using System;
using System.Collections.Generic;
using WELVOLIN.Models;
using WELVOLIN.Utils;

namespace WELVOLIN.Bll
{
    public class Goods_CategoryBll : BaseBll<WELVOLIN_Goods_Category>
    {
        public ExcuteResultMsg<bool> SaveCategory(List<WELVOLIN_Goods_Category> lst)
        {
            try
            {
                m_blnUseTran = false;
                if (lst == null || lst.Count <= 0) return ExcuteMessage.Sucess(true);
                m_dalBase.BeginTran();
                foreach (var item in lst)
                {
                    // Items with a blank CategoryID are skipped silently rather than failing the
                    // batch.
                    if (string.IsNullOrWhiteSpace(item.CategoryID)) continue;
                    // A stored row with this CategoryID means Update; otherwise the item is
                    // inserted.
                    var m = m_dalBase.QueryByID(item.CategoryID);
                    if (m != null)
                    {
                        Update(item);
                    }
                    else
                    {
                        Insert(item);
                    }
                }

                m_dalBase.CommitTran();
                return ExcuteMessage.Sucess(true);
            }
            catch (System.Exception ex)
            {
                // Any failure rolls back the whole batch, as in SaveGoods.
                m_dalBase.RollbackTran();
                return ExcuteMessage.ErrorOfException(ex, false);
            }
        }
    }
}
