/*
 * Builds a cashier's shift-handover summary for everything created after a given login time. It
 * runs SQL for order totals, per-payment-type totals, the first and last order times, and money
 * put into or taken out of the drawer. Results are copied onto a new WELVOLIN_Shifts object, which
 * is returned in a success result without being saved. The order and in/out helper objects run the
 * queries, while this class's own m_dalBase opens and commits the transaction around them. User id
 * and login time are quote-escaped before being placed inside SQL string literals.
 */
using System;
using System.Linq;
using System.Text;
using WELVOLIN.Models;
using WELVOLIN.Dal;
using SqlSugar;
using WELVOLIN.Utils.ID;
using System.Data;
using WELVOLIN.Utils; 
using System.Transactions; 

namespace WELVOLIN.Bll
{
    public class ShiftsBll : BaseBll<WELVOLIN_Shifts>
    {
        /// <summary>
        /// Helper BLLs created in the constructor; in this class their m_dalBase objects are used
        /// only to run queries.
        /// </summary>
        OrderBll m_bllOrder = null;
        BaseBll<WELVOLIN_InOrOutMoney> m_bllInOrOut = null;
        public ShiftsBll()
            : base()
        {
            m_bllOrder = new OrderBll(false);
            m_bllInOrOut = new BaseBll<WELVOLIN_InOrOutMoney>(false);
        }

        /// <summary>
        /// Doubling each single quote lets the value sit inside a '...' SQL literal, so O'Neil
        /// becomes O''Neil; null stays null, and string interpolation then inserts nothing.
        /// </summary>
        private static string ToSqlText(string strValue)
        {
            return strValue == null ? null : strValue.Replace("'", "''");
        }

        #region 交班
        /// <summary>
        /// 交班
        /// </summary>
        /// <returns></returns>
        public ExcuteResultMsg<WELVOLIN_Shifts> Reconciliation(string strUserId, string dtLoginTime)
        {
            m_dalBase.BeginTran();
            var retIsLockDB = new WELVOLIN_Shifts();
            var strSafeUserId = ToSqlText(strUserId);
            var strSafeLoginTime = ToSqlText(dtLoginTime);
            //查询基本的信息
            var dtBaseInfo = new StringBuilder($"  select  count(1) as Num,sum(SaleMoney  ) as saleMoney,sum(RetailDiscount - VipDiscount) as reatikMoning,sum(AmountMoney) as xiaofeiMoney,sum(restNum ) as restNum, ");
            // The threshold is inclusive: an order with AmountMoney 300 counts as 1 and one with
            // 299.99 counts as 0.
            dtBaseInfo.AppendLine($" sum(  case when AmountMoney >=300 then 1 else 0 end) AS TreasuryCardCount,ISNULL(sum(VipDiscount),0 ) as VipMoney,sum(ReturnMony) as ReturnMoney,");
            dtBaseInfo.AppendLine($" sum(SaleMoney-ReturnMony ) as ActualMoney from WELVOLIN_Order");
            // CreateDate must be strictly later than the login time, so an order created at
            // exactly that moment is left out.
            dtBaseInfo.AppendLine($" where CashierID='{strSafeUserId}' and CreateDate>'{strSafeLoginTime}'and IsVoid=0");
            var dtResult = m_bllOrder.m_dalBase.QueryTable(dtBaseInfo.ToString());
            // Reads are positional and follow the SELECT order, 0 = Num through 8 = ActualMoney;
            // the last two fields read their columns by name instead.
            retIsLockDB.OrderCount = dtResult.Rows[0][0].ToInt();
            retIsLockDB.SalesVolume = dtResult.Rows[0][1].ToDecimal();
            retIsLockDB.DiscountVolume = dtResult.Rows[0][2].ToDecimal();
            retIsLockDB.ReceivableMoney = dtResult.Rows[0][3].ToDecimal();
            retIsLockDB.ReturnOrderCount = dtResult.Rows[0][4].ToInt();
            retIsLockDB.ReturnSalesVolume = dtResult.Rows[0][5].ToDecimal();
            retIsLockDB.DiscountCount = dtResult.Rows[0][6].ToInt();
            retIsLockDB.VipCount = dtResult.Rows[0][7].ToInt();
            retIsLockDB.VipMoney = dtResult.Rows[0][8].ToDecimal();
            retIsLockDB.ReturnMoney = dtResult.Rows[0]["ReturnMoney"].ToDecimal();
            retIsLockDB.ActualMoney = dtResult.Rows[0]["ActualMoney"].ToDecimal();

            //各种支付方式
            var dtPayType = new StringBuilder($" select WELVOLIN_Pay.PayType,COUNT(1) as Num,sum(WELVOLIN_Pay.PayMoney) as PayMoney,");
            dtPayType.AppendLine($" sum(case when o.AmountMoney >=300 then 1 else 0 end) as MianZhaoCount,");
            dtPayType.AppendLine($" sum(case when o.AmountMoney >=300 then WELVOLIN_Pay.PayMoney else 0 end) as Mianzhaoling from WELVOLIN_Pay inner join WELVOLIN_Order o on o.ID=WELVOLIN_Pay.OrderID");
            // The subquery limits payments to this cashier's non-voided orders in the window, and
            // the result has one row per PayType.
            dtPayType.AppendLine($" where WELVOLIN_Pay.OrderID in (select ID from WELVOLIN_Order where IsVoid=0 and CashierID='{strSafeUserId}' and CreateDate>'{strSafeLoginTime}')");
            dtPayType.AppendLine($" group by WELVOLIN_Pay.PayType");
            var dt = m_bllOrder.m_dalBase.QueryTable(dtPayType.ToString());
            // Totals are zeroed first because the loop below adds to them with +=.
            retIsLockDB.CashPayCount = 0;
            retIsLockDB.CashMoney = 0;
            retIsLockDB.OtherPayCount = 0;
            retIsLockDB.OtherMoney = 0;
            retIsLockDB.MianZhaoLing = 0;
            foreach (DataRow dr in dt.Rows)
            {
                // CASH and OTHER rows both go into the cash totals, and only OTHER adds to
                // MianZhaoLing; e.g. rows CASH(3, 120), OTHER(1, 50) and a third type (2, 80) give
                // CashPayCount 4, CashMoney 170, OtherPayCount 2, OtherMoney 80.
                if (dr[0].ToString() == "CASH" || dr[0].ToString() == "OTHER")
                {
                    retIsLockDB.CashPayCount += dr["Num"].ToInt();
                    retIsLockDB.CashMoney += dr["PayMoney"].ToDecimal();
                    if (dr[0].ToString() == "OTHER")
                    {
                        retIsLockDB.MianZhaoLing += dr["Mianzhaoling"].ToDecimal();
                    }
                }
                else
                {
                    retIsLockDB.OtherPayCount += dr["Num"].ToInt();
                    retIsLockDB.OtherMoney += dr["PayMoney"].ToDecimal();
                }

            }

            //时间
            var strFirstOrderTime = m_bllOrder.SelectScalar($" select convert(nvarchar(19), min(OrderTime) ,120 ) from WELVOLIN_Order where CashierID='{strSafeUserId}' and CreateDate>'{strSafeLoginTime}' ").ToStringExt();

            // The time is text in style 120 (yyyy-mm-dd hh:mi:ss, 19 characters); when it comes
            // back null or empty, the max query is skipped and LastOrderTime is set to null.
            retIsLockDB.FirstOrderTime = strFirstOrderTime;
            if (!string.IsNullOrEmpty(strFirstOrderTime))
            {
                var strLastOrderTime = m_bllOrder.SelectScalar($" select convert(nvarchar(19), max(OrderTime) ,120 ) from WELVOLIN_Order where CashierID='{strSafeUserId}' and CreateDate>'{strSafeLoginTime}' ").ToStringExt();
                retIsLockDB.LastOrderTime = strLastOrderTime;
            }
            else
            {
                retIsLockDB.LastOrderTime = null;
            }

            //存入取出金额
            var dtInoutMoneyResult = m_bllInOrOut.m_dalBase.QueryTable($"select  Type,sum(OperationNumber) as OperationNumber from WELVOLIN_InOrOutMoney where Status>=0 and IsVoid=0 and UserID= '{strSafeUserId}' and CreateDate>'{strSafeLoginTime}' group by Type");
            retIsLockDB.InMoney = 0;
            retIsLockDB.OutMoney = 0;
            foreach (DataRow dr in dtInoutMoneyResult.Rows)
            {
                // Type 1 is stored as money in; every other Type is stored as money out, and
                // because this is plain assignment, a later non-1 row replaces an earlier one.
                if (dr[0].ToInt() == 1)
                {
                    retIsLockDB.InMoney = dr[1].ToDecimal();
                }
                else
                {
                    retIsLockDB.OutMoney = dr[1].ToDecimal();
                }
            }

            //返回
            m_dalBase.CommitTran();
            return ExcuteMessage.Sucess(retIsLockDB);


        }
        #endregion

    }
}
