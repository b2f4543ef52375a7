/*
 * Saves and loads sales orders together with their detail lines and payment rows, wrapping each
 * save in one transaction on the order data access object. A save either inserts the order and all
 * its child rows, or updates the order and then applies each child row as an insert, update or
 * delete according to that row's own Identify flag. Any failed step rolls back and returns an
 * error result instead of throwing. A resave deletes the order and its children by order ID and
 * writes them again from the object. The query methods attach details, the goods of each detail
 * and payments to every order they load.
 */
using WELVOLIN.Models;
using WELVOLIN.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using WELVOLIN.Dal;

namespace WELVOLIN.Bll
{
    /// <summary>
    /// 订单操作类
    /// </summary>
    public class OrderBll : BaseBll<WELVOLIN_Order>
    {
        /// <summary>
        /// Detail lines and payments are written through these separate data access objects, while
        /// BeginTran, CommitTran and RollbackTran are called only on m_dalBase in this class.
        /// </summary>
        private BaseDal<WELVOLIN_Order_Detail> DalOrderDetail = new BaseDal<WELVOLIN_Order_Detail>(true);
        private BaseDal<WELVOLIN_Order_PayList> DalOrderPay = new BaseDal<WELVOLIN_Order_PayList>(true);
        /// <summary>
        /// Used only by SearchOrder, to fill in the Goods of each loaded detail line.
        /// </summary>
        private GoodsBll FGoodsBll = new GoodsBll();

        #region [构造函数]
        /// <summary>
        /// 构造函数
        /// </summary>
        public OrderBll(){
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="blnUseTran">是否使用事务</param>
        public OrderBll(bool blnUseTran)
        {
            // Every public method below sets this flag back to false before doing its work, so the
            // value passed here does not last past the first such call.
            m_blnUseTran = blnUseTran;
        }

        #endregion

        #region [公共方法]

        /// <summary>
        /// 存储订单
        /// </summary>
        /// <param name="order"></param>
        /// <returns></returns>
        public ExcuteResultMsg<WELVOLIN_Order> SaveOrder(WELVOLIN_Order order)
        {
            try
            {
                m_blnUseTran = false;

                // A null order returns an error before any transaction is opened, so this path
                // needs no rollback.
                if (order == null)
                {
                    return ExcuteMessage.Error<WELVOLIN_Order>(UIConfig.DataEmpty,null);
                }

                //开启事务
                m_dalBase.BeginTran();

                //最后操作时间
                order.LastOptionDate = System.DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss");


                // Identify picks the branch: Insert writes the order and all its children as new
                // rows, and any other value runs the update branch.
                if (order.Identify == DBOperationType.Insert)//新增
                {
                    //添加创建时间
                    order.CreateTime = System.DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss");

                    //订单主表
                    bool blnOrder = m_dalBase.Insert(order);
                    // Children are written only after the order row is stored. A false result from
                    // the order insert rolls back and returns OrderFailForOper.
                    if (blnOrder)
                    {
                        //订单子表
                        if (order.LstDetails != null && order.LstDetails.Count > 0)
                        {
                            // On insert, every detail line is inserted whatever its own Identify
                            // flag is. A null or empty list is skipped and does not count as a
                            // failure.
                            bool blnDetail = DalOrderDetail.Insert(order.LstDetails.ToArray());
                            if (!blnDetail)
                            {
                                m_dalBase.RollbackTran();
                                return ExcuteMessage.Error<WELVOLIN_Order>(UIConfig.OrderFailForDetailOper, null);
                            }
                        }

                        //支付方式
                        if (order.LstPays != null && order.LstPays.Count > 0)
                        {
                            // A failure here rolls back the order row and detail lines already
                            // inserted in this transaction.
                            bool blnPay = DalOrderPay.Insert(order.LstPays.ToArray());
                            if (!blnPay)
                            {
                                m_dalBase.RollbackTran();
                                return ExcuteMessage.Error<WELVOLIN_Order>(UIConfig.OrderFailForPayOper, null);
                            }
                        }
                    }
                    else
                    {
                        m_dalBase.RollbackTran();
                        return ExcuteMessage.Error<WELVOLIN_Order>(UIConfig.OrderFailForOper, null);
                    }
                }
                else  //更新
                {
                    // Only a Success code from the base Update lets the child changes run.
                    // Otherwise its ErrorMsg is appended to OrderFailForOper.
                    var result = Update(order);

                    if (result.Code==ResultCode.Success)
                    {

                            //订单子表
                            if (order.LstDetails != null && order.LstDetails.Count > 0)
                            {
                                //新增 
                                var tmpAdd = order.LstDetails.FindAll(p => p.Identify == DBOperationType.Insert);
                                // Detail lines are split by Identify, and lines with any other
                                // flag are left alone. For example, three lines flagged Insert,
                                // Update and Delete give one insert batch, one update batch and
                                // one single delete.
                                if (tmpAdd != null && tmpAdd.Count > 0)
                                {
                                    bool blnDetail = DalOrderDetail.Insert(tmpAdd.ToArray());
                                    if (!blnDetail)
                                    {
                                        m_dalBase.RollbackTran();
                                        return ExcuteMessage.Error<WELVOLIN_Order>(UIConfig.OrderFailForDetailOper, null);
                                    }
                                }
                                //修改
                                var tmpModi = order.LstDetails.FindAll(p => p.Identify == DBOperationType.Update);
                                if (tmpModi != null && tmpModi.Count > 0)
                                {
                                    // The batch update returns a row count, and only a negative
                                    // count counts as failure, so zero affected rows still passes.
                                    var tmpLine = DalOrderDetail.Update(tmpModi.ToArray());
                                    if (tmpLine<0)
                                    {
                                        m_dalBase.RollbackTran();
                                        return ExcuteMessage.Error<WELVOLIN_Order>(UIConfig.OrderFailForDetailOper, null);
                                    }
                                }
                                //删除
                                var tmpDel = order.LstDetails.FindAll(p => p.Identify == DBOperationType.Delete);
                                if (tmpDel != null && tmpDel.Count > 0)
                                {
                                    // Deletes run one row at a time, and the first false result
                                    // rolls back the whole save, including the order update.
                                    foreach (var item in tmpDel)
                                    {
                                        bool blnDetail = DalOrderDetail.Delete(item);
                                        if (!blnDetail)
                                        {
                                            m_dalBase.RollbackTran();
                                            return ExcuteMessage.Error<WELVOLIN_Order>(UIConfig.OrderFailForDetailOper, null);
                                        }
                                    }

                                }
                            }

                        //支付方式
                        if (order.LstPays != null && order.LstPays.Count > 0)
                        {
                            //新增 
                            var tmpAdd = order.LstPays.FindAll(p=>p.Identify==DBOperationType.Insert);
                            // Payments get the same insert, update and delete split by Identify as
                            // the detail lines.
                            if (tmpAdd!=null && tmpAdd.Count>0)
                            {
                                bool blnPay = DalOrderPay.Insert(tmpAdd.ToArray<WELVOLIN_Order_PayList>());
                                if (!blnPay)
                                {
                                    m_dalBase.RollbackTran();
                                    return ExcuteMessage.Error<WELVOLIN_Order>(UIConfig.OrderFailForPayOper, null);
                                }
                            }
                            //修改
                            var tmpModi = order.LstPays.FindAll(p => p.Identify == DBOperationType.Update);
                            if (tmpModi != null && tmpModi.Count > 0)
                            {
                                // As with details, only a negative count from the batch update
                                // triggers a rollback.
                                var tmpLine = DalOrderPay.Update(tmpModi.ToArray<WELVOLIN_Order_PayList>());
                                if (tmpLine < 0)
                                {
                                    m_dalBase.RollbackTran();
                                    return ExcuteMessage.Error<WELVOLIN_Order>(UIConfig.OrderFailForPayOper, null);
                                }
                            }
                            //删除
                            var tmpDel = order.LstPays.FindAll(p => p.Identify == DBOperationType.Delete);
                            if (tmpDel != null && tmpDel.Count > 0)
                            {
                                foreach (var item in tmpDel)
                                {
                                    // Each payment flagged for deletion is removed on its own, and
                                    // the first failure aborts the save.
                                    bool blnPay = DalOrderPay.Delete(item);
                                    if (!blnPay)
                                    {
                                        m_dalBase.RollbackTran();
                                        return ExcuteMessage.Error<WELVOLIN_Order>(UIConfig.OrderFailForDetailOper, null);
                                    }
                                }

                            }
                        }
                    }
                    else
                    {
                        m_dalBase.RollbackTran();
                        return ExcuteMessage.Error<WELVOLIN_Order>(UIConfig.OrderFailForOper + result.ErrorMsg, null);
                    }

                }

                //关闭事务
                m_dalBase.CommitTran();

                //清空操作标示
                order.ClearRecord();
                // After the commit and ClearRecord, the order is flagged Update, so passing the
                // same object to SaveOrder again takes the update branch instead of inserting a
                // second copy.
                order.Identify = DBOperationType.Update;
                return ExcuteMessage.Sucess<WELVOLIN_Order>(order,"");

            }
            catch (Exception ex)
            {
                // Any exception, including one from BeginTran or a child write, rolls back and
                // comes back as an error result. Callers therefore check the result code instead
                // of catching.
                m_dalBase.RollbackTran();
                return ExcuteMessage.ErrorOfException<WELVOLIN_Order>(ex,null);
            }

        }

        /// <summary>
        /// Replaces the stored order as a whole. Payments and detail lines with the order's OrderID
        /// are deleted first, then the order row, and then the order and its full child lists are
        /// inserted again inside one transaction.
        /// </summary>
        public ExcuteResultMsg<WELVOLIN_Order> ResaveOrder(WELVOLIN_Order order)
        {
            try
            {
                m_blnUseTran = false;

                if (order == null)
                {
                    return ExcuteMessage.Error<WELVOLIN_Order>(UIConfig.DataEmpty, null);
                }

                //开启事务
                m_dalBase.BeginTran();

                //删除订单支付
                DalOrderPay.Delete(p => p.OrderID == order.OrderID);
                //删除订单子表
                DalOrderDetail.Delete(p => p.OrderID == order.OrderID);

                // Timestamps are filled only when empty, so a resaved order keeps its creation and
                // last-operation times. The format is year-first with fixed widths, so sorting
                // these strings as text, as the queries do on LastOptionDate, gives time order.
                if (string.IsNullOrEmpty(order.LastOptionDate))
                {
                    order.LastOptionDate = System.DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss");
                }

                if (string.IsNullOrEmpty(order.CreateTime))
                {
                    order.CreateTime = System.DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss");
                }

                //删除订单主表
                m_dalBase.Delete(order);

                // Only an order not flagged Insert is written back. For an order flagged Insert,
                // the deletes above are committed and nothing is reinserted.
                if (order.Identify != DBOperationType.Insert)
                {
                    //订单主表
                    bool blnOrder = m_dalBase.Insert(order);
                    if (blnOrder)
                    {
                        //订单子表
                        if (order.LstDetails != null && order.LstDetails.Count > 0)
                        {
                            // Unlike the update branch of SaveOrder, every child row is inserted
                            // here whatever its Identify flag, since all old children were deleted
                            // above.
                            bool blnDetail = DalOrderDetail.Insert(order.LstDetails.ToArray());
                            if (!blnDetail)
                            {
                                m_dalBase.RollbackTran();
                                return ExcuteMessage.Error<WELVOLIN_Order>(UIConfig.OrderFailForDetailOper, null);
                            }
                        }

                        //支付方式
                        if (order.LstPays != null && order.LstPays.Count > 0)
                        {
                            bool blnPay = DalOrderPay.Insert(order.LstPays.ToArray());
                            if (!blnPay)
                            {
                                m_dalBase.RollbackTran();
                                return ExcuteMessage.Error<WELVOLIN_Order>(UIConfig.OrderFailForPayOper, null);
                            }
                        }
                    }
                    else
                    {
                        m_dalBase.RollbackTran();
                        return ExcuteMessage.Error<WELVOLIN_Order>(UIConfig.OrderFailForOper, null);
                    }

                    // Flagged Update so that a later SaveOrder with this object takes the update
                    // branch.
                    order.Identify = DBOperationType.Update;
                }

                //关闭事务
                m_dalBase.CommitTran();

                //清空操作标示
                order.ClearRecord();
                // ClearRecord runs after the commit in both branches, but Identify changes only
                // when the order was reinserted.
                return ExcuteMessage.Sucess<WELVOLIN_Order>(order, "");

            }
            catch (Exception ex)
            {
                m_dalBase.RollbackTran();
                return ExcuteMessage.ErrorOfException<WELVOLIN_Order>(ex, null);
            }

        }

        /// <summary>
        /// strWhere goes straight to QueryList as the filter, intTop is passed through as the row
        /// limit, and orders are sorted on LastOptionDate. A null list from the query is still
        /// returned as success.
        /// </summary>
        public ExcuteResultMsg<List<WELVOLIN_Order>> SearchOrder(string strWhere,int? intTop=null)
        {
            //不使用事务
            m_blnUseTran = false;

            // A transaction is opened even though the flag is false. Only an exception from the
            // order query itself is caught and rolled back.
            m_dalBase.BeginTran();

            //订单主表
            List<WELVOLIN_Order> lstOrder;
            try { lstOrder = m_dalBase.QueryList(strWhere,null,intTop, "LastOptionDate"); }
            catch (Exception ex) { m_dalBase.RollbackTran(); return ExcuteMessage.ErrorOfException<List<WELVOLIN_Order>>(ex, null); }

            //订单详情
            if (lstOrder!=null)
            {
                foreach (var item in lstOrder)
                {
                    // Each order costs one detail query, one goods lookup per detail line and one
                    // payment query. For example, 10 orders with 3 lines each make 1 + 10 × (1 + 3
                    // + 1) = 51 calls.
                    item.LstDetails = DalOrderDetail.QueryList(p=>p.OrderID==item.OrderID);
                    foreach (var detail in item.LstDetails)
                    {
                        detail.Goods = FGoodsBll.SelectEntity(detail.GoodsId);
                    }
                    item.LstPays = DalOrderPay.QueryList(p=>p.OrderID==item.OrderID);
                }
            }

            // The commit is reached only if loading the details, goods and payments did not throw.
            m_dalBase.CommitTran();

            return ExcuteMessage.Sucess<List<WELVOLIN_Order>>(lstOrder, "");
        }


        /// <summary>
        /// Finds the most recent finished order that is not a return: IsFinish must be 1 and
        /// IsReturnOrder 0, and a limit of 1 with LastOptionDate descending picks the latest.
        /// </summary>
        public ExcuteResultMsg<WELVOLIN_Order> SearchLastOrder()
        {
            //不使用事务
            m_blnUseTran = false;

            m_dalBase.BeginTran();

            //订单主表
            List<WELVOLIN_Order> lstOrder = m_dalBase.QueryList(p=>(p.IsFinish==1 && p.IsReturnOrder==0),1, "LastOptionDate desc");

            if (lstOrder!=null && lstOrder.Count>0)
            {
                m_dalBase.CommitTran();
                // The transaction is committed before returning on both paths.
                return ExcuteMessage.Sucess<WELVOLIN_Order>(lstOrder[0], "");
            }


            m_dalBase.CommitTran();
            // When no order matches, a new empty order is returned as success instead of null, so
            // callers must inspect its fields to tell that none was found.
            return ExcuteMessage.Sucess<WELVOLIN_Order>(new WELVOLIN_Order(), "");

        }

        #endregion

    }
}
