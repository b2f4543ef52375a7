/*
 * Runs one SQL query over orders with IsVoid=0, grouped by the hour of OrderTime, and returns the
 * hour, order count and summed SaleMoney per hour as a DataTable.
 */
using System;
using System.Text;
using WELVOLIN.Models;
using WELVOLIN.Dal;
using WELVOLIN.Utils.ID;
using System.Linq.Expressions;
using SqlSugar;
using System.Data;
using System.Transactions;
using WELVOLIN.Utils;

namespace WELVOLIN.Bll
{
    public class ReportBll : BaseBll<WELVOLIN_Order>
    {
        #region 统计折线时间段
        /// <summary>
        /// 统计折线时间段
        /// </summary>
        /// <returns></returns>
        public DataTable ReportTimeLine()
        {
            StringBuilder strSqlStatistics = new StringBuilder();
            // DATEPART(hh) yields 0 to 23, so an order at 14:35 falls in fhour 14; hours with no
            // orders produce no row.
            strSqlStatistics.AppendLine($"  SELECT  convert(int,DATEPART(hh, OrderTime)) as fhour , COUNT(1) as num,sum(SaleMoney ) as money ");
            strSqlStatistics.AppendLine($" FROM dbo.WELVOLIN_Order o where 1=1 ");
            // The date condition sits inside a SQL block comment, so only IsVoid=0 filters rows
            // and orders from every day are pooled into the same hours.
            strSqlStatistics.AppendLine($" and/* convert(nvarchar(10),o.CreateDate, 120  )='{DateTime.Now.ToString("yyyy-MM-dd")}'  */ o.IsVoid=0 ");

            strSqlStatistics.AppendLine($"  GROUP BY  convert(int, DATEPART(hh, OrderTime)) ORDER BY CONVERT(int,DATEPART(hh, OrderTime))   ");
            var dt = m_dalBase.QueryTable(strSqlStatistics.ToString());
            return dt;
        }
        #endregion

    }

}
