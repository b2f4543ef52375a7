/*
 * Checks whether a chosen import source can be opened: a SQL Server database, an Excel workbook or
 * a SQLite file. Each check disables btnInput, runs the probe on a thread-pool task and catches
 * any exception as a failure. It then goes back to the form through
 * ControlHelper.ThreadInvokerControl to show a success or warning tip and re-enable the button.
 * The button therefore stays disabled until the result is shown, which stops overlapping checks
 * started by repeated clicks.
 */
using WELVOLIN.Bll.Sys;
using WELVOLIN.Bll.Sys.Archives;
using WELVOLIN.Common;
using WELVOLIN.Common.Network;
using WELVOLIN.Controls;
using WELVOLIN.Controls.Forms;
using WELVOLIN.Utils.Excel;
using WELVOLIN.Models.Base;
using WELVOLIN.POS.Common;
using System;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;
using SqlSugar;
using WELVOLIN.Bll.Sys.Stocks;
using WELVOLIN.Common.Models;

namespace WELVOLIN.POS.Forms.Settings
{
    /// <summary>
    /// 数据导入
    /// </summary>
    public partial class FrmImportGoods : FrmTemp1
    {

        /// <summary>
        /// Probes a SQL Server connection built from the given values; the integrated-security flag
        /// is set only when strCheckType is exactly "windows".
        /// </summary>
        private async Task dbinput(string strIP, string strCheckType, string strUserName, string strPassword, string strDb)
        {
            btnInput.Enabled = false;
            Task task1 = Task.Run(() =>
            {
                #region MyRegion
                bool result = false;
                try
                {
                    // The client is created only for this probe and is not kept after the method
                    // ends.
                    var db = new SqlSugar.SqlSugarClient(new ConnectionConfig
                    {
                        ConnectionString = DbRemoteConfig.GetDbConnParms(SqlSugar.DbType.SqlServer, new DbRemoteConfig { dbIP = strIP, blnCheckIntegratedSecurity = strCheckType == "windows", dbUserName = strUserName, dbPassword = strPassword, dbName = strDb }),
                        DbType = SqlSugar.DbType.SqlServer,
                        IsAutoCloseConnection = true,
                        IsShardSameThread = true

                    });

                    db.Ado.Open();
                    // Success means the connection reports Open right after Open(); an exception
                    // from Open or from building the connection string goes to the catch and
                    // counts as failure.
                    result = db.Ado.Connection.State == System.Data.ConnectionState.Open;
                    db.Ado.Close();
                }
                catch (Exception O_O)
                {
                    result = false;
                }
                // The tip and the button change touch WinForms controls, so they run through the
                // invoker rather than on the worker thread.
                ControlHelper.ThreadInvokerControl(this, () =>
                {
                    if (result)
                    {
                        FrmTips.ShowTipsSuccess(this, "检测服务器成功");
                    }
                    else
                    {
                        FrmTips.ShowTipsWarning(this, "检测服务器失败");
                    }
                    btnInput.Enabled = true;
                });
                #endregion
            });
            await task1;
        }

        /// <summary>
        /// Overload for an Excel path: the file counts as valid if NPOIExcel.GetSheetName returns
        /// without throwing.
        /// </summary>
        private async Task dbinput(string strFile)
        {
            btnInput.Enabled = false;
            Task task1 = Task.Run(() =>
            {
                #region MyRegion
                bool result = false;
                try
                {
                    // The returned sheet name is not used; only whether the call throws decides
                    // the result.
                    string fileName = WELVOLIN.Utils.Excel.NPOIExcel.GetSheetName(strFile);
                    result = true;
                }
                catch (Exception O_O)
                {
                    result = false;
                }
                ControlHelper.ThreadInvokerControl(this, () =>
                {
                    if (result)
                    {
                        FrmTips.ShowTipsSuccess(this, "检测服务器成功");
                    }
                    else
                    {
                        FrmTips.ShowTipsWarning(this, "检测服务器失败");
                    }
                    btnInput.Enabled = true;
                });
                #endregion
            });
            await task1;
        }



        /// <summary>
        /// Tests that a SQLite file can be opened with an optional password and an optional WAL
        /// journal mode.
        /// </summary>
        private async Task AcceptDataBase(string strFile, string strPassword, bool blnWal)
        {
            btnInput.Enabled = false;
            Task task1 = Task.Run(() =>
            {
                #region MyRegion
                bool result = false;
                try
                {
                    // Example: strFile "pos.db", an empty password and blnWal true give "data
                    // source = pos.db;Journal Mode=WAL".
                    string strconn = $"data source = {strFile}";
                    if (!string.IsNullOrEmpty(strPassword))
                    {
                        strconn += $";Password={strPassword}";
                    }
                    if (blnWal)
                    {
                        strconn += ";Journal Mode=WAL";
                    }
                    ConnectionConfig itdreamConnectionConfig = new ConnectionConfig();
                    itdreamConnectionConfig.ConnectionString = strconn;
                    itdreamConnectionConfig.DbType = SqlSugar.DbType.Sqlite;
                    itdreamConnectionConfig.IsAutoCloseConnection = true;
                    itdreamConnectionConfig.IsShardSameThread = true;
                    SqlSugarClient db = new SqlSugarClient(itdreamConnectionConfig);
                    db.Ado.Open();
                    // If the state is not Open, result stays false and Close is not called here.
                    if (db.Ado.Connection.State == System.Data.ConnectionState.Open)
                    {
                        result = true;
                        db.Ado.Close();
                    }
                }
                catch (Exception O_O)
                {
                    result = false;
                }
                // This runs for success and failure alike, so btnInput is re-enabled on both
                // paths.
                ControlHelper.ThreadInvokerControl(this, () =>
                {
                    if (result)
                    {
                        FrmTips.ShowTipsSuccess(this, "检测服务器成功");
                    }
                    else
                    {
                        FrmTips.ShowTipsWarning(this, "检测服务器失败");
                    }
                    btnInput.Enabled = true;
                });
                #endregion
            });
            await task1;
        }

    }
}
