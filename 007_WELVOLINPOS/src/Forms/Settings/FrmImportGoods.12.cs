/*
 * Connects to a SQL Server catalog, reads its table list through SqlSugar, and fills tvw_import
 * with one node per table, sorted by name. When the server is given as a dotted IPv4 address, the
 * host is pinged first, and an unreachable host aborts the attempt. Tree updates and the final tip
 * go through ControlHelper.ThreadInvokerControl, so the work can run off the form's thread. Any
 * exception, or a catalog with no tables, ends in a single warning tip instead of an error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Data.Odbc;

using SqlSugar;
using WELVOLIN.Controls.Forms;
using WELVOLIN.Controls;
using WELVOLIN.Bll;
using WELVOLIN.Models;
using WELVOLIN.Utils;
namespace WELVOLIN.POS.Forms.Settings
{
    /// <summary>
    /// 导入商品
    /// </summary>
    public partial class FrmImportGoods : FrmTemp1
    {

        #region SQL
        /// <summary>
        /// 导入SQLSERVER数据库
        /// </summary>
        /// <param name="strIP"></param>
        /// <param name="strCheckType"></param>
        /// <param name="strUserName"></param>
        /// <param name="strPassword"></param>
        /// <param name="strDb"></param>
        public void ImportFromSqlServer(string strIP, string strCheckType, string strUserName, string strPassword, string strDb)
        {
            // Stays false unless at least one table was read, and it decides whether the warning
            // below is shown.
            bool bValue = false; //记录是否连接成功
            try
            {
                if (Regex.IsMatch(strIP, @"^((25[0-5]|2\d|1\d{2}|[1-9]\d|\d)\.){3}(25[0-5]|2\d|1\d{2}|[1-9]\d|\d)$"))
                {
                    if (!Utils.Net.Ping(strIP, 120))
                    {
                        // Caught below, so a failed ping ends as the generic connection warning.
                        throw new Exception("SqlServer服务器访问失败!");
                    }
                }

                List<DbTableInfo> lst = new List<DbTableInfo>();

                string connString = string.Concat("Data Source = ", strIP, @"; Network Library = DBMSSOCN; Initial Catalog = ", strDb, ";");
                // Only the "其他数据表" mode adds a SQL login and password. Any other value connects
                // with integrated security.
                if (strCheckType == "其他数据表")
                {
                    connString = string.Concat(connString, "User ID = ", strUserName, "; Password = ", strPassword, ";");
                }
                else
                {
                    connString = connString + "Integrated Security = True;";
                }
                ConnectionConfig connectiondb = new ConnectionConfig();
                connectiondb.ConnectionString = connString;
                connectiondb.DbType = DbType.SqlServer;
                connectiondb.IsAutoCloseConnection = true;
                connectiondb.IsShardSameThread = true;
                SqlSugarClient db = new SqlSugarClient(connectiondb);

                // The table list is copied into lst and then sorted by name, so tree nodes appear
                // alphabetically.
                lst = db.DbFirst.Context.Utilities.TranslateCopy(db.DbFirst.Context.DbMaintenance.GetTableInfoList(true));
                lst = lst.OrderBy(p => p.Name).ToList();

                if (lst != null && lst.Count > 0)
                {
                    bValue = true;
                    ControlHelper.ThreadInvokerControl(this, () =>
                    {
                        TreeNode trNode = null;
                        foreach (DbTableInfo item in lst)
                        {
                            // Node text carries a "T " prefix, so it is not the bare table name.
                            TreeNode node = new TreeNode("T " + item.Name);
                            this.tvw_import.Nodes.Add(node);

                            if (this.CurrentSource != null)
                            {
                                // Compared case-insensitively with the saved source's table name.
                                // If several names match, the last one wins and is reselected.
                                if (this.CurrentSource.SourceType == "其他数据表" && item.Name.ToLower() == CurrentSource.TableName.ToLower())
                                {
                                    trNode = node;
                                }
                            }
                        }
                        if (trNode != null)
                        {
                            this.tvw_import.SelectedNode = trNode;
                        }
                    });
                }
                else
                {
                    bValue = false;
                }
            }
            catch (Exception)
            {
                bValue = false;
            }

            // Runs on both the success and failure paths. It shows the tip only when no tables
            // were loaded.
            ControlHelper.ThreadInvokerControl(this, () =>
                {
                    if (!bValue)
                    {
                        FrmTips.ShowTipsWarning(this, "连接数据库失败！");
                    }
                });
        }
        #endregion
    }
}
