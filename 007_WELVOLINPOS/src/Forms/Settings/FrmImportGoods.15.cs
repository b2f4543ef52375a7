/*
 * Helpers for the goods-import form: one shows a warning when no worksheet was read, one lists
 * worksheet names as tree nodes, and one test-loads a SQL Server table. CheckConnection builds a
 * connection string from the address, the database and either Windows or user/password login. It
 * reads every row of the bracket-quoted table through SqlSugar and puts the result in the grid. A
 * failed ping or any exception ends in a warning instead. Both the grid update and the warning are
 * passed to ControlHelper.ThreadInvokerControl.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using WELVOLIN.Controls;
using WELVOLIN.Controls.Forms;
using WELVOLIN.Utils;
using SqlSugar;

namespace WELVOLIN.POS.Forms.Settings
{
    public partial class FrmImportGoods : FrmTemp1
    {
        private void ShowSheetWarning(bool blnFound)
        {
            if (!blnFound)
            {
                FrmTips.ShowTipsWarning(this, "未读取到工作表");
            }
        }

        private void AddSheetNodes(ArrayList arrSheets)
        {
            foreach (object sheet in arrSheets)
            {
                treeView1.Nodes.Add("工作表：" + sheet);
            }
        }

        private void CheckConnection(string strTableName, string strIP, string strCheckType,
            string strUserName, string strPassword, string strDb)
        {
            bool blnSuccess = false;
            try
            {
                // The ping is tried only when the address is made entirely of printable ASCII
                // characters. An address with any other character skips the ping and goes straight
                // to the query.
                if (Regex.IsMatch(strIP, "^[\x20-\x7e]+$") && !Net.Ping(strIP, 120))
                {
                    blnSuccess = false;
                }
                else
                {
                    SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
                    builder.DataSource = strIP;
                    builder.InitialCatalog = strDb ?? string.Empty;
                    // Any check type other than exactly "Windows" (case-sensitive) uses SQL login,
                    // with null names and passwords turned into empty strings.
                    if (strCheckType != "Windows")
                    {
                        builder.UserID = strUserName ?? string.Empty;
                        builder.Password = strPassword ?? string.Empty;
                    }
                    else
                    {
                        builder.IntegratedSecurity = true;
                    }

                    ConnectionConfig connectionConfig = new ConnectionConfig()
                    {
                        ConnectionString = builder.ConnectionString,
                        DbType = SqlSugar.DbType.SqlServer,
                        IsAutoCloseConnection = true,
                        IsShardSameThread = true
                    };
                    SqlSugarClient db = new SqlSugarClient(connectionConfig);

                    DataTable dtData = db.Ado.GetDataTable("select * from " + QuoteTableName(strTableName),
                        new SugarParameter[0]);
                    // Success means only that the query ran, so a table with no rows still counts.
                    blnSuccess = true;
                    ControlHelper.ThreadInvokerControl(this, () =>
                    {
                        dgvData.DataSource = dtData;
                    });
                }
            }
            catch (Exception)
            {
                blnSuccess = false;
            }

            // This runs after both the success and failure paths, so one warning covers a failed
            // ping and every caught exception alike.
            ControlHelper.ThreadInvokerControl(this, () =>
            {
                if (!blnSuccess)
                {
                    FrmTips.ShowTipsWarning(this, "网络链接失败");
                }
            });
        }

        private static string QuoteTableName(string strTableName)
        {
            // Closing brackets are doubled, so a]b becomes [a]]b] and stays a single identifier,
            // while null gives [].
            return "[" + (strTableName ?? string.Empty).Replace("]", "]]") + "]";
        }
    }
}
