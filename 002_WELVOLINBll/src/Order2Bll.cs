/*
 * Stores held ("hung-up") orders. Each order is one header row linked by OrderID to detail rows in
 * a second table. Each public method sets m_blnUseTran to false, opens a transaction on m_dalBase,
 * writes the header through the inherited base methods and the details through the detail objects,
 * then commits. HangUpOrder, UnHangUP and DeleteHangUP roll back and return an error result when a
 * step fails or throws. Search reads headers and then attaches each header's details. HangUpOrder
 * inserts the header before its details, and the two delete methods remove the header before its
 * details.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using WELVOLIN.Utils;
using WELVOLIN.Models;
using WELVOLIN.Dal;

namespace WELVOLIN.Bll
{
    /// <summary>
    /// 挂单业务逻辑
    /// </summary>
    public class Order2Bll : BaseBll<WELVOLIN_Order2>
    {
        /// <summary>
        /// Used only by HangUpOrder, to insert an order's detail list in one call.
        /// </summary>
        BaseBll<WELVOLIN_Order_Detail2> bllDetails;

        /// <summary>
        /// 项目
        /// </summary>
        BaseDal<WELVOLIN_Order_Detail2> dalDetail;

        public Order2Bll()
        {
            bllDetails = new BaseBll<WELVOLIN_Order_Detail2>(false);
            // Used for reading and deleting detail rows by OrderID.
            dalDetail = new BaseDal<WELVOLIN_Order_Detail2>(true);
        }

        #region 挂单

        /// <summary>
        /// 挂单
        /// </summary>
        /// <param name="order"></param>
        /// <returns></returns>
        public ExcuteResultMsg<WELVOLIN_Order2> HangUpOrder(WELVOLIN_Order2 order)
        {
            try
            {

                m_blnUseTran = false;

                // Returns before BeginTran, so a null order leaves no transaction to roll back.
                if (order == null)
                {
                    return ExcuteMessage.Error<WELVOLIN_Order2>("传入的order为空", null);
                }

                //开始事务
                m_dalBase.BeginTran();

                // Set before the insert so the stored row carries it, as a 19-character local time
                // string running from year down to seconds.
                order.CreateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                var excResult = this.Insert(order);
                // Details are inserted only after the header insert succeeds. A null or empty
                // LstDetails skips that step, so only the header is committed.
                if (excResult.Code == ResultCode.Successful)
                {
                    //添加明细
                    if (order.LstDetails != null && order.LstDetails.Count > 0)
                    {
                        var detailResult = bllDetails.InsertLst(order.LstDetails);
                        if (detailResult.Code != ResultCode.Successful)
                        {
                            //回滚事务
                            m_dalBase.RollbackTran();
                            return ExcuteMessage.Error<WELVOLIN_Order2>("挂单失败："+detailResult.ErrorMsg, null);
                        }
                    }
                }
                else
                {
                    //回滚事务
                    m_dalBase.RollbackTran();
                    return ExcuteMessage.Error<WELVOLIN_Order2>("挂单失败："+excResult.ErrorMsg, null);
                }

                //提交事务
                m_dalBase.CommitTran();

                // Runs only after the commit, and the same order instance is then returned as the
                // success payload.
                order.ClearRecord();
                return ExcuteMessage.Sucess<WELVOLIN_Order2>(order, "");
            }
            catch (Exception ex)
            {
                //回滚事务
                m_dalBase.RollbackTran();
                return ExcuteMessage.ErrorOfException<WELVOLIN_Order2>(ex, null);
            }
        }

        #endregion

        #region 基类方法重写

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="strSqlwhere"></param>
        /// <param name="strOrderby"></param>
        /// <param name="intTop"></param>
        /// <returns></returns>
        public override ExcuteResultMsg<List<WELVOLIN_Order2>> Search(string strSqlwhere, string strOrderby = null, int? intTop = null)
        {
            try
            {
                m_blnUseTran = false;

                //开始事务
                m_dalBase.BeginTran();

                // Only the where clause is passed to the base query. The rows are then sorted by
                // OrderID, highest first.
                var lst = base.Search(strSqlwhere).Result;
                lst = lst.OrderByDescending(p => p.OrderID).ToList();

                if (lst != null && lst.Count > 0)
                {
                    foreach (var item in lst)
                    {
                        // Runs one detail query per header, so five headers cost six queries in
                        // all.
                        item.LstDetails = dalDetail.QueryList(p => p.OrderID == item.OrderID);
                    }
                }

                //提交事务
                m_dalBase.CommitTran();

                return ExcuteMessage.Sucess<List<WELVOLIN_Order2>>(lst, "");
            }
            catch (Exception ex)
            {
                return ExcuteMessage.ErrorOfException<List<WELVOLIN_Order2>>(ex, null);
            }
            
        }

        #endregion

        #region 解除挂单

        /// <summary>
        /// 解除挂单
        /// </summary>
        /// <param name="strID"></param>
        /// <returns></returns>
        public ExcuteResultMsg<bool> UnHangUP(string strID)
        {
            try
            {
                m_blnUseTran = false;

                //开始事务
                m_dalBase.BeginTran();

                // A null id becomes an empty string. Single quotes are doubled to keep the value
                // inside the SQL literal, so O'1 is sent as 'O''1'.
                var excResult = this.DeleteByWhere("where OrderID='" + (strID ?? "").Replace("'", "''") + "'");
                if (excResult.Code != ResultCode.Successful)
                {
                    //回滚事务
                    m_dalBase.RollbackTran();
                    return ExcuteMessage.Error<bool>("删除挂单出错", false);
                }

                //删除详细
                if (!dalDetail.Delete(p => p.OrderID == strID))
                {
                    //回滚事务
                    m_dalBase.RollbackTran();
                    // The detail delete runs only after the header delete succeeds. If it returns
                    // false, the rollback also undoes the header delete.
                    return ExcuteMessage.Error<bool>("删除挂单出错", false); ;
                }

                //提交事务
                m_dalBase.CommitTran();

                return ExcuteMessage.Sucess<bool>(true, "");
            }
            catch (Exception ex)
            {
                //回滚事务
                m_dalBase.RollbackTran();
                // Rolls back whatever the failed step left open, so no partial header or detail
                // delete is committed.
                return ExcuteMessage.ErrorOfException<bool>(ex, false);
            }
        }

        #endregion

        #region 删除挂单

        public ExcuteResultMsg<bool> DeleteHangUP(string strID)
        {
            try
            {
                m_blnUseTran = false;

                //开始事务
                m_dalBase.BeginTran();

                //删除
                var excResult=this.DeleteByWhere(string.IsNullOrEmpty(strID) ? "" : "where OrderID='" + strID.Replace("'", "''") + "'");
                // For a null or empty id, both deletes receive an empty condition string instead
                // of an OrderID clause. Otherwise the id is quote-escaped as in UnHangUP, and the
                // detail delete takes the same where string.
                if (excResult.Code != ResultCode.Successful)
                {
                    //回滚事务
                    m_dalBase.RollbackTran();
                    return ExcuteMessage.Error<bool>("删除档口挂单失败", false);;
                }
                //删除详细
                if (!dalDetail.Delete(string.IsNullOrEmpty(strID) ? "" : "where OrderID='" + strID.Replace("'", "''") + "'"))
                {
                    //回滚事务
                    m_dalBase.RollbackTran();
                    return ExcuteMessage.Error<bool>("删除档口挂单失败", false);;
                }
                
                //提交事务
                m_dalBase.CommitTran();

                // Reached only when both deletes succeed and the transaction has been committed.
                return ExcuteMessage.Sucess<bool>(true, "");
            }
            catch (Exception ex)
            {
                //回滚事务
                m_dalBase.RollbackTran();
                return ExcuteMessage.ErrorOfException<bool>(ex, false);
            }
        }

        #endregion
    }
}
