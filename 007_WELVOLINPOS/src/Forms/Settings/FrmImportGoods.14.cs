/*
 * Lists the tables of a SQLite database file on a background thread and shows them in the tvTables
 * tree. The worker opens the file through SqlSugar, reads the table list sorted by name, then
 * switches to the UI thread to add one node per table. When importJsonEntity has SourceType
 * "base", the node whose table name matches it, ignoring case, is selected. An exception or an
 * empty table list ends in a warning tip shown on the UI thread.
 */
using WELVOLIN.Bll.Bll;
using WELVOLIN.Common;
using WELVOLIN.Controls;
using WELVOLIN.Controls.Forms;
using WELVOLIN.DBUpdater;
using WELVOLIN.Models;
using WELVOLIN.Models.EnumType;
using WELVOLIN.Utils;
using SqlSugar;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace WELVOLIN.POS.Forms.Settings
{
    public partial class FrmImportGoods : FrmTemp1
    {
        /// <summary>
        /// 异步加载数据库表
        /// </summary>
        private void AsyncImportData(string strFile, string strPassword)
        {
            new Thread(delegate ()
            {
                bool blnSuccess;
                try
                {
                    // The password part is added only when one is given, so a file without a
                    // password opens with just the Data Source.
                    string connectionString = "Data Source=" + strFile + ";";
                    if (!string.IsNullOrEmpty(strPassword))
                    {
                        connectionString = connectionString + "Password=" + strPassword + ";";
                    }
                    SqlSugarClient db = new SqlSugarClient(new ConnectionConfig()
                    {
                        ConnectionString = connectionString,
                        DbType = DbType.Sqlite,
                        IsAutoCloseConnection = true,
                        IsShardSameThread = true
                    });
                    // Sorting by name fixes the node order in the tree. A null or empty result
                    // counts as a failure, the same as an exception.
                    List<DbTableInfo> list = db.DbFirst.Context.Utilities.TranslateCopy(db.DbFirst.Context.DbMaintenance.GetTableInfoList(true)).OrderBy((DbTableInfo p) => p.Name).ToList();
                    if (list != null && list.Count > 0)
                    {
                        blnSuccess = true;
                        // WinForms controls may only be changed on the thread that created them,
                        // so the nodes are built through ThreadInvokerControl.
                        ControlHelper.ThreadInvokerControl(this, delegate
                        {
                            TreeNode treeNode = null;
                            foreach (DbTableInfo item3 in list)
                            {
                                TreeNode treeNode2 = new TreeNode("最终数据：" + item3.Name);
                                tvTables.Nodes.Add(treeNode2);
                                if (importJsonEntity == null || importJsonEntity.SourceType != "base")
                                {
                                    continue;
                                }
                                if (item3.Name.ToLower() != importJsonEntity.TableName.ToLower())
                                {
                                    continue;
                                }
                                // A later match replaces an earlier one, so the last matching
                                // table in name order is the one selected.
                                treeNode = treeNode2;
                            }
                            if (treeNode != null)
                            {
                                tvTables.SelectedNode = treeNode;
                            }
                        });
                    }
                    else
                    {
                        blnSuccess = false;
                    }
                }
                catch (Exception)
                {
                    blnSuccess = false;
                }
                ControlHelper.ThreadInvokerControl(this, delegate
                {
                    if (!blnSuccess)
                    {
                        FrmTips.ShowTipsWarning(this, "读取数据库失败");
                    }
                });
            })
            {
                // As a background thread, the worker does not keep the process alive if the
                // application exits during loading.
                IsBackground = true
            }.Start();
        }
    }
}
