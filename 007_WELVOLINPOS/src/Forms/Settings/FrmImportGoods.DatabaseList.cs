/*
 * Lists the databases on a SQL Server host for the import form. DatabaseListLoader.Load runs the
 * connection and query, puts the first column of each returned row into a list, and hands that
 * list to DatabaseList.ShowDatabases on the Owner form's thread. Load then always posts
 * LoadResult.ShowResult to the same form, so a warning appears whenever any step fails.
 */
using WELVOLIN.Controls;
using WELVOLIN.Controls.Forms;
using WELVOLIN.Utils;
using SqlSugar;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using WELVOLIN.Common.Loger;

namespace WELVOLIN.POS.Forms.Settings
{
    public partial class FrmImportGoods : FrmTemp1
    {
        /// <summary>
        /// Adds up the widths of the controls passed to AddWidth, starting from zero; for example,
        /// controls 80 and 120 wide give an intWidth of 200.
        /// </summary>
        private sealed class ControlWidthCounter
        {
            public int intWidth;

            public void AddWidth(Control p)
            {
                intWidth += p.Width;
            }
        }

        private sealed partial class DatabaseListLoader
        {
            /// <summary>
            /// Load reads these fields directly, so all of them, including Owner, must be set
            /// before Load is called.
            /// </summary>
            public string strIP;
            public string strCheckType;
            public string strUserName;
            public string strPassword;
            public FrmImportGoods Owner;

            /// <summary>
            /// Success starts false and becomes true only after the database list has been handed
            /// to the form.
            /// </summary>
            public void Load()
            {
                LoadResult result = new LoadResult();
                result.Loader = this;
                result.Success = false;
                try
                {
                    // When this check fails, no connection is attempted and Success stays false,
                    // so the warning is shown.
                    if (Regex.IsMatch(strIP, "") && !Net.Ping(strIP, 120))
                    {
                        result.Success = false;
                    }
                    else
                    {
                        DatabaseList list = new DatabaseList();
                        list.Result = result;
                        list.Loader = this;
                        string strConn = "" + strIP + "";
                        // Only in this branch are the user name and password added to the
                        // connection string.
                        if (strCheckType != "")
                        {
                            string strBase = strConn;
                            strConn = string.Concat(new string[] { strBase, "", strUserName, "", strPassword, "" });
                        }
                        else
                        {
                            strConn = strConn + "";
                        }
                        ConnectionConfig config = new ConnectionConfig();
                        config.ConnectionString = strConn;
                        config.DbType = SqlSugar.DbType.SqlServer;
                        config.IsAutoCloseConnection = true;
                        config.IsShardSameThread = true;
                        SqlSugarClient db = new SqlSugarClient(config);
                        DataTable dt = db.Ado.GetDataTable("", new SugarParameter[0]);
                        list.lstDatabase = new List<KeyValuePair<string, string>>();
                        foreach (DataRow row in dt.Rows)
                        {
                            // Each row's first column is used as both the key and the display
                            // value.
                            list.lstDatabase.Add(new KeyValuePair<string, string>(row[0].ToString(), row[0].ToString()));
                        }
                        ControlHelper.ThreadInvokerControl(Owner, new Action(list.ShowDatabases));
                        result.Success = true;
                    }
                }
                catch (Exception ex)
                {
                    // Any failure, including connection or query errors, is logged here and leaves
                    // Success false.
                    LogFactory.FileLoger.WriteError("", ex);
                    result.Success = false;
                }
                ControlHelper.ThreadInvokerControl(Owner, new Action(result.ShowResult));
            }

            private sealed class LoadResult
            {
                public DatabaseListLoader Loader;
                public bool Success;

                /// <summary>
                /// Nothing is shown on success; only a failed load produces the warning.
                /// </summary>
                public void ShowResult()
                {
                    if (!Success)
                    {
                        FrmTips.ShowTipsWarning(Loader.Owner, "");
                    }
                }
            }

            private sealed partial class DatabaseList
            {
                public LoadResult Result;
                public DatabaseListLoader Loader;
                public List<KeyValuePair<string, string>> lstDatabase;
            }
        }
    }
}
