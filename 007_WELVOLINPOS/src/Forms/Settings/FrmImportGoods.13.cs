/*
 * Connects to a MySQL server from the given host, port, credentials and database name, reads its
 * table list sorted by name, and adds one tvTable node per table. ImportFromDB passes form updates
 * through ControlHelper.ThreadInvokerControl rather than touching controls directly. When
 * ImportJson describes a DB source, ShowTable preselects the table it names. Any failure produces
 * one warning tip.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using WELVOLIN.Controls;
using WELVOLIN.Controls.Forms;
using SqlSugar;

namespace WELVOLIN.POS.Forms.Settings
{
    public partial class FrmImportGoods : FrmTemp1
    {
        private void ImportFromDB(string strIP, int intPort, string strUserName, string strPassword, string strDB)
        {
            bool isok = true;
            try
            {
                // The ping runs only when strIP matches the ConstApp.PingIP pattern; other hosts
                // skip it and go straight to connecting. A failed ping marks failure without
                // connecting.
                if (Regex.IsMatch(strIP, ConstApp.PingIP) && !Utils.Net.Ping(strIP, 120))
                {
                    isok = false;
                }
                else
                {
                    string strSql = "Data Source=" + strIP;
                    strSql += "; Initial Catalog=" + strDB;
                    strSql += ";User ID=" + strUserName;
                    strSql += ";Password=" + strPassword;
                    strSql += ";Port=" + intPort;

                    ConnectionConfig config = new ConnectionConfig()
                    {
                        ConnectionString = strSql,
                        DbType = SqlSugar.DbType.MySql,
                        IsAutoCloseConnection = true,
                        IsShardSameThread = true
                    };
                    var sugar = new SqlSugarClient(config);
                    //取得所有数据表  
                    var listTableInfo = sugar.DbFirst.Context.Utilities.TranslateCopy(
                                sugar.DbFirst.Context.
                                DbMaintenance.GetTableInfoList(true)
                                );

                    listTableInfo = listTableInfo.OrderBy(p => p.Name)
                        .ToList();
                    // An empty table list counts as failure, so the warning appears even though
                    // the connection succeeded.
                    if (listTableInfo != null && listTableInfo.Count > 0)
                    {
                        isok = true;
                        ControlHelper.ThreadInvokerControl(this, () => ShowTable(listTableInfo));
                    }
                    else
                    {
                        isok = false;
                    }
                }
            }
            catch (Exception)
            {
                // Every exception, such as a bad login or unknown database, ends in the same
                // generic warning.
                isok = false;
            }
            // This invoke is queued after the ShowTable one on success, and shows the warning only
            // when isok is false.
            ControlHelper.ThreadInvokerControl(this, () =>
            {
                if (!isok)
                {
                    FrmTips.ShowTipsWarning(this, "连接有效数据库失败请重新确认！");
                }
            });
        }
        private void ShowTable(List<DbTableInfo> listTableInfo)
        {
            //tvTable
            TreeNode node = null;
            foreach (var tinfo in listTableInfo)
            {
                var newnode = new TreeNode(tinfo.Name);
                tvTable.Nodes.Add(newnode);
                if (ImportJson != null)
                {
                    // The name comparison ignores case through ToLower; if several tables match,
                    // the last one in sorted order is kept.
                    if (ImportJson.SourceType == "DB" && tinfo.Name.ToLower() == ImportJson.TableName.ToLower())
                    {
                        node = newnode;
                    }
                }
            }
            // With no match, tvTable's current selection is left as it was.
            if (node != null)
            {
                tvTable.SelectedNode = node;
            }
        }
    }
}
