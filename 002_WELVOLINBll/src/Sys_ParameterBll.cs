/*
 * Saves a list of system parameters in one transaction, keyed by ParaCode. Each parameter is
 * updated when a row with that code exists and inserted otherwise. Any exception rolls the
 * transaction back and returns an error result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WELVOLIN.Models;
using WELVOLIN.Dal;
using SqlSugar;
using WELVOLIN.Utils.ID;
using System.Linq.Expressions;
using WELVOLIN.Utils;

namespace WELVOLIN.Bll
{
    public class Sys_ParameterBll : BaseBll<WELVOLIN_Sys_Parameter>
    {
        public Sys_ParameterBll()
        { }

        public ExcuteResultMsg<bool> UpdateParameters(List<WELVOLIN_Sys_Parameter> lstParas)
        {
            try
            {
                this.m_blnUseTran = false;
                // A null or empty list returns success without opening a transaction or touching
                // the database.
                if (lstParas == null || lstParas.Count <= 0)
                {
                    return ExcuteMessage.Sucess(true);
                }

                this.m_dalBase.BeginTran();
                foreach (var p in lstParas)
                {
                    // ParaCode is used as the lookup ID to decide between update and insert.
                    if (this.m_dalBase.QueryByID(p.ParaCode) != null)
                    {
                        //修改
                        this.Update(p);
                    }
                    else
                    {
                        //新增
                        this.Insert(p);
                    }
                }
                this.m_dalBase.CommitTran();
                return ExcuteMessage.Sucess(true);
            }
            catch (Exception err)
            {
                // Rollback discards every update and insert made earlier in the loop, not just the
                // one that failed.
                this.m_dalBase.RollbackTran();
                return ExcuteMessage.ErrorOfException(err, false);
            }
        }
    }
}
