/*
 * Imports goods from a user-chosen SQL Server table into this program. The click handler checks
 * the form's connection and column fields, then starts a background thread. That thread builds a
 * connection string, counts the source rows to size the progress bar, reads the chosen columns
 * into ImportEntity records and passes them to Import in groups, together with the form's
 * blnReplace setting. Validation messages build up in the form's shared strErr string, separated
 * by '&', and are shown through Errshow. Progress updates and message boxes go through
 * ControlHelper.ThreadInvokerControl.
 */
using WELVOLIN.Common;
using WELVOLIN.Controls;
using WELVOLIN.Controls.Forms;
using WELVOLIN.Models;
using WELVOLIN.Utils;
using Microsoft.Win32;
using SqlSugar;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace WELVOLIN.POS.Forms.Settings
{
    public partial class FrmImportGoods : FrmTemp1
    {
        private void t3_Click(object sender, EventArgs e)
        {
            // All inputs are read into locals here, before the thread starts, so the worker lambda
            // captures plain strings instead of reading the controls.
            string strTableName = txtTableName.Text;
            string strCodeCom = txtCodeCom.Text;
            string strNameCom = txtNameCom.Text;
            string strPriceCom = txtPriceCom.Text;
            string strsinglePriceCom = txtsinglePriceCom.Text;
            string strUnitCom = txtUnitCom.Text;
            string strSpecCom = txtSpecCom.Text;
            string strIP = txtIP.Text;
            // A value of "1" later selects SQL Server login with user name and password; any other
            // value uses integrated security.
            string strCheckType = cboCheckType.SelectedValue.ToString();
            string strUserName = txtUserName.Text;
            string strPassword = txtPassword.Text;
            string strDb = txtDb.Text;
            var err = new ErrList();

            // The table name is checked first, and a missing name stops the handler before any
            // connection field is examined.
            if (strTableName.Equals(""))
            {
                strErr += "导入表名不能为空&";
                err.strsTableName = true;
            }

            if (err.strsTableName)
            {
                strErr += "&";
                Errshow();
                return;
            }

            // Connection problems are collected in the local strEr, not in strErr, and the import
            // thread starts only when this string stays empty.
            string strEr = "";
            if (strIP.Equals(""))
                strEr += "请输入数据库地址&";
            if (strCheckType.Equals(""))
                strEr += "类型不能为空&";
            if (strUserName.Equals(""))
            {
                err.strsUserName = true;
                strEr += "用户名不能为空&";
            }

            if (strDb.Equals(""))
            {
                err.strsDb = true;
                strEr += "数据库不能为空&";
            }

            if (strEr.Length == 0)
            {
                // Clears the shared error text and refreshes the display before the work begins.
                strErr = "";
                Errshow();
                new Thread(() =>
                {
                    bool connected = false;
                    try
                    {
                        if (!Regex.IsMatch(strIP, @"^(\d{1,3}\.){3}\d{1,3}$") || Net.Ping(strIP, 120))
                        {
                            // The flag is set before any database call, so a later failure lands
                            // in the catch block and shows the exception message rather than the
                            // connection error.
                            connected = true;
                            var builder = new SqlConnectionStringBuilder();
                            builder.DataSource = strIP;
                            builder.InitialCatalog = strDb;
                            if (strCheckType == "1")
                            {
                                builder.UserID = strUserName;
                                builder.Password = strPassword;
                            }
                            else
                            {
                                builder.IntegratedSecurity = true;
                            }
                            string strconn = builder.ConnectionString;
                            var con = new ConnectionConfig();
                            con.ConnectionString = strconn;
                            con.DbType = SqlSugar.DbType.SqlServer;
                            con.IsAutoCloseConnection = true;
                            con.IsShardSameThread = true;
                            var db = new SqlSugarClient(con);
                            // The row count sets pb.Maximum, so progress reads as rows processed
                            // out of rows in the table.
                            int sum = db.Ado.GetScalar("select Count(1) from " + strTableName, new SugarParameter[0]).ToInt();
                            ControlHelper.ThreadInvokerControl(this, () =>
                            {
                                pb.Maximum = sum;
                                pb.Minimum = 0;
                                pb.Value = 0;
                                prog.Text = "正在获取数据";
                            });

                            // Each column name is wrapped in brackets with any ']' doubled, so a
                            // column named a]b becomes [a]]b]. Optional columns are appended only
                            // when their box is filled, matching the checks in the read loop
                            // below.
                            string strsql = "select [" + strCodeCom.Replace("]", "]]") + "],[" + strNameCom.Replace("]", "]]") + "],[" + strPriceCom.Replace("]", "]]") + "]";
                            if (!string.IsNullOrEmpty(strsinglePriceCom))
                                strsql = strsql + ",[" + strsinglePriceCom.Replace("]", "]]") + "]";
                            if (!string.IsNullOrEmpty(strUnitCom))
                                strsql = strsql + ",[" + strUnitCom.Replace("]", "]]") + "]";
                            if (!string.IsNullOrEmpty(strSpecCom))
                                strsql = strsql + ",[" + strSpecCom.Replace("]", "]]") + "]";
                            // The table name is appended exactly as typed, so a schema-qualified
                            // or already bracketed name passes through unchanged.
                            strsql = strsql + " from " + strTableName;

                            var dr = db.Ado.GetDataReader(strsql, new List<SugarParameter>());
                            List<ImportEntity> list = new List<ImportEntity>();

                            while (dr.Read())
                            {
                                // Values are fetched by the same column names used in the select.
                                // Optional fields stay "" when their column isn't configured.
                                string name = dr[strNameCom].ToStringExt();
                                string code = dr[strCodeCom].ToStringExt();
                                string price = dr[strPriceCom].ToStringExt();
                                string singlePrice = "";
                                if (!string.IsNullOrEmpty(strsinglePriceCom))
                                    singlePrice = dr[strsinglePriceCom].ToStringExt();
                                string unit = "";
                                if (!string.IsNullOrEmpty(strUnitCom))
                                    unit = dr[strUnitCom].ToStringExt();
                                string spec = "";
                                if (!string.IsNullOrEmpty(strSpecCom))
                                    spec = dr[strSpecCom].ToStringExt();
                                list.Add(new ImportEntity() { code = code, name = name, price = price, singlePrice = singlePrice, unit = unit, spec = spec });
                                // The threshold of 20 matches the step added to pb.Value after
                                // each call to Import.
                                if (list.Count >= 20)
                                {
                                    Import(list, blnReplace);
                                    ControlHelper.ThreadInvokerControl(this, () =>
                                    {
                                        pb.Value += 20;
                                        prog.Text = pb.Value + "/" + pb.Maximum;
                                    });
                                }
                            }

                            // Any rows left after the loop are imported here, and the bar jumps to
                            // its maximum instead of adding a partial step.
                            if (list.Count > 0)
                            {
                                Import(list, blnReplace);
                                ControlHelper.ThreadInvokerControl(this, () =>
                                {
                                    pb.Value = pb.Maximum;
                                    prog.Text = pb.Value + "/" + pb.Maximum;
                                });
                            }

                            // The reader is disposed first, then the connection is closed if it is
                            // still open.
                            dr.Dispose();
                            if (db.Ado.Connection.State == ConnectionState.Open)
                                db.Ado.Connection.Close();

                            ControlHelper.ThreadInvokerControl(this, () =>
                            {
                                MessageBox.Show(this, "导入完成");
                                pb.Value = 0;
                                prog.Text = "";
                            });
                        }
                        else
                        {
                            connected = false;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Logs the error, shows its message, and returns so the connection-error
                        // text below isn't added as well.
                        LogHelper.Log.Error("导入商品出错", ex);
                        ControlHelper.ThreadInvokerControl(this, () =>
                        {
                            MessageBox.Show(this, ex.Message);
                        });
                        return;
                    }

                    // This is reached only without an exception and reports the case where the
                    // ping failed.
                    ControlHelper.ThreadInvokerControl(this, () =>
                    {
                        if (!connected)
                        {
                            strErr += "数据库连接错误，请确认连接信息&";
                            Errshow();
                        }
                    });
                }).Start();
            }
        }
    }
}
