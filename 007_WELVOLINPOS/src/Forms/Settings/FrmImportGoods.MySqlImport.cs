/*
 * Imports goods from a MySQL table. ConnectDB pings a dotted-quad host, builds a SqlSugar client
 * from the connection fields, counts the table's rows to set the progress total, then streams the
 * configured columns through a data reader into ImportEntity batches that go to pk.pb.Import.
 * Every progress, success and error callback is run through ControlHelper.ThreadInvokerControl
 * against pk.pb. QuoteName backtick-quotes every configured table and column name put into the
 * SQL.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using WELVOLIN.Bll;
using WELVOLIN.Common.Loger;
using WELVOLIN.Controls;
using WELVOLIN.Controls.Controls;
using WELVOLIN.Controls.Forms;
using WELVOLIN.Models;
using WELVOLIN.Utils;
using SqlSugar;

namespace WELVOLIN.POS.Forms.Settings
{
    public partial class FrmImportGoods : FrmTemp1
    {
        private sealed partial class ch
        {
            public void ConnectDB()
            {
                bool blnConnected = false;
                try
                {
                    // Only a dotted-quad string is pinged; a host name skips the ping and goes
                    // straight to connecting. A failed ping leaves blnConnected false and reaches
                    // AfterConnected without raising an error.
                    if (Regex.IsMatch(strIP, @"^\d{1,3}\.\d{1,3}\.\d{1,3}\.\d{1,3}$") && !WELVOLIN.Utils.Net.Ping(strIP, 120)) //如果是IP，则判断是否能ping通
                    {
                        blnConnected = false;
                    }
                    else
                    {
                        blnConnected = true;
                        var connect = new ConnectionConfig();  //设置SqlSugar参数
                        connect.ConnectionString = String.Concat("server=", strIP, ";initial catalog=", strDB, ";user=", strUserName, ";password=", strPassword, ";port=", intPort);
                        connect.DbType = SqlSugar.DbType.MySql;
                        connect.IsAutoCloseConnection = true;
                        connect.IsShardSameThread = true;
                        var db = new SqlSugarClient(connect);


                        string sql = "";
                        string name = "";
                        string code = "";
                        string price = "0";
                        string singlePrice = "0";
                        // The row count is read before any rows, so SetTotal can set the progress
                        // maximum first.
                        int count1 = db.Ado.GetScalar("select Count(*) from " + QuoteName(pk.strTableName), new SugarParameter[0]).ToInt();
                        ControlHelper.ThreadInvokerControl(pk.pb, () => SetTotal(count1));
                        // Code, name and price are always selected. The optional columns are added
                        // only when configured, and the reader below reads them only under the
                        // same tests.
                        sql = "SELECT " + QuoteName(pk.strCodeCom) + "," + QuoteName(pk.strNameCom) + "," + QuoteName(pk.strPriceCom);
                        if (!string.IsNullOrEmpty(pk.strsinglePriceCom))
                            sql = sql + "," + QuoteName(pk.strsinglePriceCom);
                        if (!string.IsNullOrEmpty(pk.strUnitCom))
                            sql = sql + "," + QuoteName(pk.strUnitCom);
                        if (!string.IsNullOrEmpty(pk.strSpecCom))
                            sql = sql + "," + QuoteName(pk.strSpecCom);
                        sql = sql + " FROM " + QuoteName(pk.strTableName);
                        IDataReader reader = db.Ado.GetDataReader(sql, new List<SugarParameter>());
                        List<ImportEntity> lstImport = new List<ImportEntity>();
                        while (reader.Read())
                        {
                            string unit = "";
                            string spec = "";
                            name = reader[pk.strNameCom].ToStringExt();
                            code = reader[pk.strCodeCom].ToStringExt();
                            price = reader[pk.strPriceCom].ToStringExt();
                            // Reset on every row, so with no single-price column the value is "",
                            // not the initial "0".
                            singlePrice = "";
                            if (!string.IsNullOrEmpty(pk.strsinglePriceCom))
                                singlePrice = reader[pk.strsinglePriceCom].ToStringExt();
                            if (!string.IsNullOrEmpty(pk.strUnitCom))
                                unit = reader[pk.strUnitCom].ToStringExt();
                            if (!string.IsNullOrEmpty(pk.strSpecCom))
                                spec = reader[pk.strSpecCom].ToStringExt();

                            lstImport.Add(new ImportEntity()
                            {
                                code = code,
                                name = name,
                                price = price,
                                singlePrice = singlePrice,
                                unit = unit,
                                spec = spec

                            });
                            // Rows are sent in batches of 20. With 45 rows, batches go at rows 20
                            // and 40, each followed by AfterImport, and the last 5 go after the
                            // loop. With an exact multiple of 20, no rows are left, so
                            // AfterImportAll is not called.
                            if (lstImport.Count >= 20)  //20条写一次数据
                            {
                                pk.pb.Import(lstImport, pk.blnReplace);
                                lstImport.Clear();
                                ControlHelper.ThreadInvokerControl(pk.pb, new Action(AfterImport));
                            }
                        }
                        reader.Dispose();

                        if (lstImport.Count > 0)
                        {
                            pk.pb.Import(lstImport, pk.blnReplace);
                            ControlHelper.ThreadInvokerControl(pk.pb, new Action(AfterImportAll));
                        }
                        // Closes the connection only if it is still open after the reader is
                        // disposed.
                        if (db.Ado.Connection.State == ConnectionState.Open)
                            db.Ado.Connection.Close();
                        ControlHelper.ThreadInvokerControl(pk.pb, new Action(AfterSuccess));
                    }
                }
                catch (Exception ex)
                {
                    // On failure the error is logged and shown through AfterError. The return
                    // skips AfterConnected, which on success runs after AfterSuccess.
                    LogFactory.FileLoger.WriteError("导入商品失败", ex);
                    ControlHelper.ThreadInvokerControl(pk.pb, () => AfterError(ex));
                    return;
                }
                ControlHelper.ThreadInvokerControl(pk.pb, () => AfterConnected(blnConnected));
            }

            private static string QuoteName(string strName)
            {
                // Doubles any embedded backtick so the name stays one identifier, for example a`b
                // becomes `a``b`. A null name gives an empty quoted name.
                return "`" + (strName ?? "").Replace("`", "``") + "`";
            }

            private void AfterImport()
            {
                // Adds 20 per call to match the batch size in ConnectDB, so the value counts rows
                // written so far.
                pk.pb.ProcessExt.Value = pk.pb.ProcessExt.Value + 20;
                pk.pb.LblProcess.Text = String.Concat(pk.pb.ProcessExt.Value, "/", pk.pb.ProcessExt.MaxValue);
            }

            private void AfterImportAll()
            {
                // Jumps to the maximum, covering the final partial batch.
                pk.pb.ProcessExt.Value = pk.pb.ProcessExt.MaxValue;
                pk.pb.LblProcess.Text = String.Concat(pk.pb.ProcessExt.Value, "/", pk.pb.ProcessExt.MaxValue);
            }

            private void AfterSuccess()
            {
                MessageBox.Show(pk.pb, "导入完成");
                // MessageBox.Show waits until the message is closed, so the progress bar and label
                // are cleared only afterwards.
                pk.pb.ProcessExt.Value = 0;
                pk.pb.LblProcess.Text = "";
            }
        }
    }
}
