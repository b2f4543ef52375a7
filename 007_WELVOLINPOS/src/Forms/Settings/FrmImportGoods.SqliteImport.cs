/*
 * Reads goods rows from a SQLite file into ps.pb in batches, keeping a progress bar and its label
 * in step. GetimportList opens the file at strFile and counts the rows of ps.strTableName. It then
 * selects the code, name and price columns, plus whichever optional single-price, unit and spec
 * columns are named. Each row becomes an ImportEntity, and each group of twenty is passed to
 * ps.pb.Import with ps.blnReplace. AddProgressStep, FillProgress and ShowImportSuccess update
 * controls on ps.pb and are only run through ControlHelper.ThreadInvokerControl, while QuoteName
 * wraps every table and column name placed in the SQL text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using WELVOLIN.Common.Loger;
using WELVOLIN.Controls;
using WELVOLIN.Controls.Forms;
using WELVOLIN.Utils;
using SqlSugar;

namespace WELVOLIN.POS.Forms.Settings
{
    public partial class FrmImportGoods : FrmTemp1
    {
        private sealed partial class ci
        {
            /// <summary>
            /// The flag on result starts false and turns true only after the whole import and the
            /// close succeed. On any exception the error is logged, errorScope.pz is handed to
            /// ThreadInvokerControl, and the method returns before result.px is invoked.
            /// </summary>
            public void GetimportList()
            {
                var result = new PDKMFLNABHKABNNCIFKNHOEEFCBLAHDPKCOA();
                result.NHLFHENPCDLBLKPALGNCHAKNLJMBCJMOGNLD = this;
                result.MMNACPCJOAILMLCJIMFEPBJHFNIJLBOCKMLJ = ps;
                result.GIMDLAPFONOBEHEBMNBHAEGMGJLBFDMIINOE = false;
                try
                {
                    var countScope = new IDNEIMDIFNDADDNMIBCNLKIAMGBLBDDKAEEK();
                    countScope.LKLCDFGFPCOJICOPCONMDHDOAILAGFGEMAGB = result;
                    countScope.NHLFHENPCDLBLKPALGNCHAKNLJMBCJMOGNLD = this;
                    countScope.MMNACPCJOAILMLCJIMFEPBJHFNIJLBOCKMLJ = ps;

                    // FailIfMissing=false means a path that does not exist is not rejected at
                    // open. The password part is appended only when strPassword is non-empty.
                    var url = "Data Source=" + strFile + ";Pooling=true;FailIfMissing=false";
                    if (!string.IsNullOrEmpty(strPassword))
                    {
                        url = url + ";password=" + strPassword;
                    }
                    var config = new ConnectionConfig() { ConnectionString = url, DbType = SqlSugar.DbType.Sqlite, IsAutoCloseConnection = true, IsShardSameThread = true };
                    var db = new SqlSugarClient(config);

                    var sql = "select COUNT(*) from " + QuoteName(ps.strTableName);
                    // The row count is stored on countScope before countScope.py is handed to
                    // ThreadInvokerControl, so py runs with the count already set.
                    countScope.FLAEALIALGNMFCHLFNIMAANPGCAPMNMNKIGI = Ext.ToInt(db.Ado.GetScalar(sql, new SugarParameter[0]));
                    ControlHelper.ThreadInvokerControl(ps.pb, countScope.py);

                    //获取数据

                    sql = "select " + QuoteName(ps.strCodeCom) + "," + QuoteName(ps.strNameCom) + "," + QuoteName(ps.strPriceCom);
                    // Optional columns are selected only when named, and the read loop checks the
                    // same three names, so the reader is never asked for a column left out of the
                    // query.
                    if (!string.IsNullOrEmpty(ps.strsinglePriceCom))
                    {
                        sql = sql + "," + QuoteName(ps.strsinglePriceCom);
                    }
                    if (!string.IsNullOrEmpty(ps.strUnitCom))
                    {
                        sql = sql + "," + QuoteName(ps.strUnitCom);
                    }
                    if (!string.IsNullOrEmpty(ps.strSpecCom))
                    {
                        sql = sql + "," + QuoteName(ps.strSpecCom);
                    }
                    sql = sql + " from " + QuoteName(ps.strTableName);

                    // The reader is indexed by the raw column names, while the query text uses the
                    // quoted forms from QuoteName.
                    var dr = db.Ado.GetDataReader(sql, new List<SugarParameter>());
                    var list = new List<ImportEntity>();
                    while (dr.Read())
                    {
                        var price = Ext.ToStringExt(dr[ps.strPriceCom]);

                        var singlePrice = "";
                        if (!string.IsNullOrEmpty(ps.strsinglePriceCom))
                        {
                            singlePrice = Ext.ToStringExt(dr[ps.strsinglePriceCom]);
                        }

                        var code = Ext.ToStringExt(dr[ps.strCodeCom]);
                        var name = Ext.ToStringExt(dr[ps.strNameCom]);
                        var unit = "";
                        if (!string.IsNullOrEmpty(ps.strUnitCom))
                        {
                            unit = Ext.ToStringExt(dr[ps.strUnitCom]);
                        }

                        var spec = "";
                        if (!string.IsNullOrEmpty(ps.strSpecCom))
                        {
                            spec = Ext.ToStringExt(dr[ps.strSpecCom]);
                        }

                        list.Add(new ImportEntity { code = code, name = name, price = price, singlePrice = singlePrice, unit = unit, spec = spec });

                        // Rows are sent in batches of twenty, and each full batch advances the bar
                        // by twenty to match. For 45 rows, two batches move the bar to 40; the 5
                        // left over are then imported below, and FillProgress sets the bar to its
                        // maximum.
                        if (list.Count >= 20)
                        {
                            ps.pb.Import(list, ps.blnReplace);
                            ControlHelper.ThreadInvokerControl(ps.pb, AddProgressStep);
                            list = new List<ImportEntity>();
                        }
                    }

                    // Runs only when rows remain after the last full batch.
                    if (list.Count > 0)
                    {
                        ps.pb.Import(list, ps.blnReplace);
                        ControlHelper.ThreadInvokerControl(ps.pb, FillProgress);
                    }

                    // The reader is disposed first, and the connection is closed here only if it
                    // is still open.
                    dr.Dispose();
                    if (db.Ado.Connection.State == ConnectionState.Open)
                    {
                        db.Ado.Connection.Close();
                    }

                    ControlHelper.ThreadInvokerControl(ps.pb, ShowImportSuccess);
                    result.GIMDLAPFONOBEHEBMNBHAEGMGJLBFDMIINOE = true;
                }
                catch (Exception e)
                {
                    var errorScope = new CAGLKMHDPKPNODNAPMHMJFFAHFHNPLLKGGCM();
                    errorScope.LKLCDFGFPCOJICOPCONMDHDOAILAGFGEMAGB = result;
                    errorScope.NHLFHENPCDLBLKPALGNCHAKNLJMBCJMOGNLD = this;
                    errorScope.MMNACPCJOAILMLCJIMFEPBJHFNIJLBOCKMLJ = ps;
                    errorScope.JNJHCNOLOOFGNNFPMPNHAEHALLAJNCKBKHOA = e;
                    LogFactory.FileLoger.WriteError("item num:", errorScope.JNJHCNOLOOFGNNFPMPNHAEHALLAJNCKBKHOA);
                    ControlHelper.ThreadInvokerControl(ps.pb, errorScope.pz);
                    return;
                }
                ControlHelper.ThreadInvokerControl(ps.pb, result.px);
            }

            private void AddProgressStep()
            {
                // The label shows the bar's value over its maximum, for example 40/45.
                ps.pb.DINAJADDAPIOKMGHKHLKGINGHLKDEAMCHAHK.Value = ps.pb.DINAJADDAPIOKMGHKHLKGINGHLKDEAMCHAHK.Value + 20;
                ps.pb.OPJEGEDEFDCMOFCGABHMPLCIPHAHIFEHGIHK.Text = ps.pb.DINAJADDAPIOKMGHKHLKGINGHLKDEAMCHAHK.Value + @"/" + ps.pb.DINAJADDAPIOKMGHKHLKGINGHLKDEAMCHAHK.MaxValue;
            }

            private void FillProgress()
            {
                ps.pb.DINAJADDAPIOKMGHKHLKGINGHLKDEAMCHAHK.Value = ps.pb.DINAJADDAPIOKMGHKHLKGINGHLKDEAMCHAHK.MaxValue;
                ps.pb.OPJEGEDEFDCMOFCGABHMPLCIPHAHIFEHGIHK.Text = ps.pb.DINAJADDAPIOKMGHKHLKGINGHLKDEAMCHAHK.Value + @"/" + ps.pb.DINAJADDAPIOKMGHKHLKGINGHLKDEAMCHAHK.MaxValue;
            }

            private void ShowImportSuccess()
            {
                FrmTips.ShowTipsSuccess(ps.pb, "导入成功!");
                // After the success tip, the bar and label are cleared for the next import.
                ps.pb.DINAJADDAPIOKMGHKHLKGINGHLKDEAMCHAHK.Value = 0;
                ps.pb.OPJEGEDEFDCMOFCGABHMPLCIPHAHIFEHGIHK.Text = "";
            }

            private static string QuoteName(string name)
            {
                // Double quotes inside the name are doubled and the result is wrapped in double
                // quotes, so a"b becomes "a""b". A null name is treated as empty and yields just a
                // pair of quotes.
                return "\"" + (name ?? "").Replace("\"", "\"\"") + "\"";
            }
        }
    }
}
