/*
 * Loads the employee table from an external source into the import grid without blocking the UI
 * thread. Each method runs its work asynchronously through an Action's BeginInvoke and passes
 * every control update back through ControlHelper.ThreadInvokerControl. A local isSuccess flag
 * carries the outcome from the try block to a final UI callback that runs whatever the result. The
 * file path shares CurrentDt and the grid's import mode with the rest of the form; the server path
 * only replaces the grid's data source.
 */
using WELVOLIN.Common;
using WELVOLIN.Controls;
using WELVOLIN.Controls.Forms;
using WELVOLIN.SL.Bll;
using WELVOLIN.SL.Models;
using WELVOLIN.Utils;
using WELVOLIN.Utils.Excel;
using SqlSugar;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text.RegularExpressions;

namespace WELVOLIN.POS.Forms.Settings
{
    public partial class FrmImportGoods : FrmTemp1
    {
        /// <summary>
        /// Reads the employee table from the database file at strFile; a failure is swallowed, and
        /// the only visible result is that the tab does not change.
        /// </summary>
        void ImportEmplFile(string strFile, string strPassword)
        {
            new Action(() => 
            { 
                bool isSuccess = false;
                try
                {
                    string connStrAccess = "Provider = Microsoft.Ace.OLEDB.12.0;Data Source=" + strFile;
                    // The password clause is appended only for a non-empty password, so an
                    // unprotected file gets a plain connection string.
                    if (!string.IsNullOrEmpty(strPassword))
                    {
                        connStrAccess = connStrAccess + ";Jet OLEDB:database password =" + strPassword;
                    }
                    ConnectionConfig config = new ConnectionConfig();
               
                    config.IsAutoCloseConnection = true;
                    config.IsShardSameThread = true;
                    config.DbType = SqlSugar.DbType.Sqlite;
                    config.ConnectionString = connStrAccess;
                    SqlSugarClient client = new SqlSugarClient(config);

                    // The table name comes from MBillType for BillType.Empl, and every column is
                    // selected.
                    DataTable dt = client.Ado.GetDataTable("select * from " + MBillType.GetBillTypeName(BillType.Empl) + " ", new SugarParameter[0]);

                    // This is reached only if the query did not throw, so the tab switch below
                    // depends on the data having loaded.
                    isSuccess = true;
                    ControlHelper.ThreadInvokerControl(this, () => 
                    {
                        this.CurrentDt = dt;
                        this.billGridView1.DataBind(dt);
                        this.billGridView1.ImportMode = true;
                    });
                }
                catch (Exception)
                {
                    isSuccess = false;
                }
                // Runs after both success and failure; the tab is selected only on success.
                ControlHelper.ThreadInvokerControl(this, () => { if (isSuccess) { this.tabControl1.SelectTab(1); } });
            }).BeginInvoke(null, null); 
        }

        /// <summary>
        /// Reads the same employee table from a MySQL server; a failure shows a warning, while a
        /// success only rebinds the grid.
        /// </summary>
        void ImportOldSystem(bool bMultipUse, string strIP, int intPort, string strUserName, string strPassword, string strDB)
        {
          
            new Action(() =>
            {
                bool isSuccess = false;
                try
                {
                    // When strIP matches the pattern and the ping fails, no connection is
                    // attempted and the outcome counts as a failure.
                    if (Regex.IsMatch(strIP, "IP_ADDRESS_PATTERN") && !WELVOLIN.Utils.Net.Ping(strIP, 120))
                    {
                        isSuccess = false;
                    }
                    else
                    {
                        ConnectionConfig config = new ConnectionConfig();
                        config.IsAutoCloseConnection = true;
                        config.IsShardSameThread = true;
                        config.DbType = SqlSugar.DbType.MySql;
                        // pooling=false makes each client open a fresh connection instead of
                        // reusing one from a pool.
                        config.ConnectionString = "Server=" + strIP + ";Database=" + strDB + ";User Id=" + strUserName + ";Password=" + strPassword + ";pooling=false;CharSet=utf8;port=" + intPort;
                        SqlSugarClient client = new SqlSugarClient(config);
                        
                        DataTable dt = client.Ado.GetDataTable("select * from " + MBillType.GetBillTypeName(BillType.Empl) + " ", new SugarParameter[0]);

                        isSuccess = true;
                        ControlHelper.ThreadInvokerControl(this, () =>
                        {
                            this.billGridView1.DataSource = dt;
                        });
                    }
                }
                catch (Exception)
                {
                    isSuccess = false;
                }
                // The warning appears only when the query was skipped or threw.
                ControlHelper.ThreadInvokerControl(this, () => { if (!isSuccess) { FrmTips.ShowTipsWarning(this, FrmImportGoods_en.Label2.Text); } });
            }).BeginInvoke(null, null); 
        }
    }
}
