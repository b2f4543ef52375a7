/*
 * Holds the helper members and small worker classes the goods-import form uses to reach a SQL
 * Server, MySQL or SQLite database or an Excel workbook, through SqlSugar and NPOIExcel. Each
 * worker class carries its connection fields and the form it reports to. Its one method builds a
 * connection string and does the work, reaching the form only through
 * ControlHelper.ThreadInvokerControl and logging and showing a tip on failure. Listing tables
 * fills a tree with table nodes and column nodes, and SchemaGetter puts a chosen table into the
 * grid. An import maps each row through a cf column mapping into ImportEntity items, which go to
 * the form's Import method with blnReplace. ck turns items into upload items and checks refused
 * codes, and cl applies a saved import definition through ShowConfig.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SqlSugar;
using WELVOLIN.Common.Loger;
using WELVOLIN.Controls;
using WELVOLIN.Controls.Controls;
using WELVOLIN.Controls.Forms;
using WELVOLIN.POS.Helpers;
using WELVOLIN.Utils;
using WELVOLIN.Utils.Excel;
using WELVOLIN.Common.Sys;

namespace WELVOLIN.POS.Forms.Settings
{
    // The parts of FrmImportGoods that its files call and the first commit does not hold: the
    // obfuscator's one-line proxies (feg, fco … ma–mg) and the closure classes whose bodies are missing
    // (bp–bw, cf–cl, the table readers of .ColumnMapping), written from their callers and from the files beside
    // them (.MySqlImport/.SqliteImport read a table and send it in batches; .21 reads Excel; .22 turns a row into an upload
    // item). Obfuscated names are declared as they stand.
    public partial class FrmImportGoods
    {
        /// <summary>
        /// The mapping choice that means no column; ma treats a box set to it like an empty one.
        /// </summary>
        private const string EMPTY_COLUMN = "(空)";

        #region proxies
        private static string AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(int id) { return GNLMOCJGBDCGBMDKABJLMLFNKDHCIPNFPHFN.KDCBGDCBCAPMLPPKAJEJHDAMKOBGHJMHFHOJ.KX0HrYNeb(id); }
        /// <summary>
        /// Each member in this region forwards to one property, call or comparison and returns its
        /// result unchanged; results typed as object must be cast by the caller.
        /// </summary>
        private static object feg(Form owner, string msg) { return FrmTips.ShowTipsWarning(owner, msg); }
        private static object fco(UCTextBoxEx box) { return box.InputText; }
        private static object fcp(UCComboBox box) { return box.SelectedValue; }
        /// <summary>
        /// The value is cast to string first: null gives true, and a non-string value throws
        /// InvalidCastException.
        /// </summary>
        private static bool fcq(object value) { return string.IsNullOrEmpty((string)value); }
        private static int fcr(object value) { return Convert.ToInt32(value); }
        private static bool fbt(UCRadioButton radio) { return radio.Checked; }
        private static bool fct(UCCheckBox box) { return box.Checked; }
        private static bool fcd(string file) { return File.Exists(file); }
        /// <summary>
        /// Both sides are cast to string and compared by value, so two nulls are equal.
        /// </summary>
        private static bool fen(object a, object b) { return (string)a == (string)b; }
        private static object fdb(Control control) { return control.Tag; }
        private static object fdd(TreeView tree) { return tree.SelectedNode; }
        private static object fcy(object node) { return ((TreeNode)node).Parent; }
        private static object fcz(object node) { return ((TreeNode)node).Text; }
        private static object fci(Control control) { return control.Controls; }
        /// <summary>
        /// Copies the collection into a new array, so later changes to the collection do not affect
        /// the result.
        /// </summary>
        private static object fck(object controls) { return ((Control.ControlCollection)controls).Cast<Control>().ToArray(); }
        private static int fdn(List<UCComboBox> list) { return list.Count; }
        private static IDBLoger fbk() { return LogFactory.DBLoger; }
        private static object fbl() { return WELVOLIN.POS.Helpers.Common.LoginUser; }
        /// <summary>
        /// A null user gives null instead of a cast.
        /// </summary>
        private static object fdo(object user) { return user == null ? null : ((WELVOLIN.Models.WELVOLIN_UserInfo)user).UseName; }
        private static void fha(DataGridViewDataErrorEventArgs e, bool cancel) { e.Cancel = cancel; }

        /// <summary>A column mapping box set to a field (not "(空)").</summary>
        private static bool ma(Control c) { return c is UCComboBox && !string.IsNullOrEmpty(((UCComboBox)c).SelectedValue) && ((UCComboBox)c).SelectedValue != EMPTY_COLUMN; }
        /// <summary>
        /// mb to mg each test for one field key exactly, so a box set to "(空)" or left empty
        /// matches none of them.
        /// </summary>
        private static bool mb(UCComboBox c) { return c.SelectedValue == "code"; }
        private static bool mc(UCComboBox c) { return c.SelectedValue == "name"; }
        private static bool md(UCComboBox c) { return c.SelectedValue == "price"; }
        private static bool me(UCComboBox c) { return c.SelectedValue == "singlePrice"; }
        private static bool mf(UCComboBox c) { return c.SelectedValue == "spec"; }
        private static bool mg(UCComboBox c) { return c.SelectedValue == "unit"; }
        #endregion

        private void Warn(string msg)
        {
            FrmTips.ShowTipsWarning(this, msg);
        }

        /// <summary>
        /// Only stores the flag in isControl; nothing else changes here.
        /// </summary>
        private void IsAutoClean(bool blnSuspend)
        {
            isControl = blnSuspend;
        }

        /// <summary>The saved import definitions (update/configs) into the definition box; the first choice uses none.</summary>
        private void LoadImportSources()
        {
            // GetImportConfigs fills names. When it throws, the failure is logged and the box
            // still gets the 不使用 choice alone.
            List<string> names = new List<string>();
            try
            {
                APIHelper.GetImportConfigs(names);
            }
            catch (Exception ex)
            {
                LogFactory.FileLoger.WriteError("读取导入方案失败", ex);
            }
            List<KeyValuePair<string, string>> list = new List<KeyValuePair<string, string>>();
            list.Add(new KeyValuePair<string, string>("不使用", "不使用"));
            names.ForEach(p => list.Add(new KeyValuePair<string, string>(p, p)));
            // Source is set first, then 不使用 is selected; every list holds it as its first entry.
            ControlHelper.ThreadInvokerControl(this, () =>
            {
                JINLINNFCMINABHIMLFIKIMOEFAOKCNMADLF.Source = list;
                JINLINNFCMINABHIMLFIKIMOEFAOKCNMADLF.SelectedValue = "不使用";
            });
        }

        private static string SqlServerConn(string strIP, string strCheckType, string strUserName, string strPassword, string strDb)
        {
            // An empty strDb connects to master. "TYPE_1" uses Windows integrated security and
            // ignores the user name and password; any other type sends them as uid and pwd.
            return "server=" + strIP + ";database=" + (string.IsNullOrEmpty(strDb) ? "master" : strDb)
                + (strCheckType == "TYPE_1" ? ";Integrated Security=SSPI" : ";uid=" + strUserName + ";pwd=" + strPassword);
        }

        private static string MySqlConn(string strIP, int intPort, string strUserName, string strPassword, string strDB)
        {
            // Concat turns the port into text. An empty strDB gives "initial catalog=;", as the
            // database listing uses.
            return String.Concat("server=", strIP, ";initial catalog=", strDB, ";user=", strUserName, ";password=", strPassword, ";port=", intPort);
        }

        private static string SqliteConn(string strFile, string strPassword, bool blnWal)
        {
            // The password part is added only when one is given, and the WAL part only when blnWal
            // is set. SqliteConn("goods.db", "", true) gives "Data
            // Source=goods.db;Pooling=true;FailIfMissing=true;Journal Mode=Wal". FailIfMissing
            // makes a missing file an error instead of creating a new empty database.
            return "Data Source=" + strFile + ";Pooling=true;FailIfMissing=true" + (string.IsNullOrEmpty(strPassword) ? "" : ";password=" + strPassword) + (blnWal ? ";Journal Mode=Wal" : "");
        }

        private static SqlSugarClient NewClient(SqlSugar.DbType type, string conn)
        {
            // IsAutoCloseConnection lets SqlSugar close the connection after each command; every
            // caller here also disposes the client with using.
            return new SqlSugarClient(new ConnectionConfig { ConnectionString = conn, DbType = type, IsAutoCloseConnection = true, IsShardSameThread = true });
        }

        /// <summary>Opens and closes the connection; shows the outcome on the form.</summary>
        private static void TestConnection(FrmImportGoods form, SqlSugar.DbType type, string conn)
        {
            // Any exception from building the client, opening or closing is logged, and its
            // message is appended to the failure tip.
            try
            {
                using (SqlSugarClient db = NewClient(type, conn))
                {
                    db.Ado.Open();
                    db.Ado.Close();
                }
                ControlHelper.ThreadInvokerControl(form, () => FrmTips.ShowTipsSuccess(form, "连接成功"));
            }
            catch (Exception ex)
            {
                LogFactory.FileLoger.WriteError("测试连接失败", ex);
                ControlHelper.ThreadInvokerControl(form, () => FrmTips.ShowTipsWarning(form, "连接失败：" + ex.Message));
            }
        }

        /// <summary>The tables of a database into the tree: one node per table, its columns below it (tvTable_AfterSelect reads the table from a column node's parent).</summary>
        private static void LoadTables(FrmImportGoods form, SqlSugar.DbType type, string conn, Func<string, string> quote)
        {
            // Column names come from a "where 1=0" query, which returns no rows but the full
            // column list of each table; quote supplies the engine's identifier quoting.
            try
            {
                var tables = new List<KeyValuePair<string, List<string>>>();
                using (SqlSugarClient db = NewClient(type, conn))
                {
                    foreach (DbTableInfo t in db.DbMaintenance.GetTableInfoList(false))
                    {
                        DataTable dt = db.Ado.GetDataTable("select * from " + quote(t.Name) + " where 1=0");
                        tables.Add(new KeyValuePair<string, List<string>>(t.Name, dt.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToList()));
                    }
                }
                // The tree is touched only after all tables were read, so a failure part-way
                // leaves the previous tree as it was.
                ControlHelper.ThreadInvokerControl(form, () => form.ShowTables(tables));
            }
            catch (Exception ex)
            {
                LogFactory.FileLoger.WriteError("读取表失败", ex);
                ControlHelper.ThreadInvokerControl(form, () => FrmTips.ShowTipsWarning(form, "读取表失败：" + ex.Message));
            }
        }

        private void ShowTables(List<KeyValuePair<string, List<string>>> tables)
        {
            // Clears the old nodes first, so each listing replaces the previous one.
            NJGHIHGPKNIPDMAEEEMELHBNDHFKPHFEHDBM.Nodes.Clear();
            foreach (var t in tables)
            {
                TreeNode node = NJGHIHGPKNIPDMAEEEMELHBNDHFKPHFEHDBM.Nodes.Add(t.Key);
                t.Value.ForEach(c => node.Nodes.Add(c));
            }
            NJGHIHGPKNIPDMAEEEMELHBNDHFKPHFEHDBM.ExpandAll();
            // the first table is shown at once (its first column node, as tvTable_AfterSelect expects)
            if (tables.Count > 0 && tables[0].Value.Count > 0)
            {
                // If there are no tables, or the first table has no columns, nothing is selected.
                NJGHIHGPKNIPDMAEEEMELHBNDHFKPHFEHDBM.SelectedNode = NJGHIHGPKNIPDMAEEEMELHBNDHFKPHFEHDBM.Nodes[0].Nodes[0];
            }
        }

        /// <summary>
        /// Each doubles its own quote character before wrapping. QuoteMySql("a`b") gives "`a``b`",
        /// QuoteSql("x]y") gives "[x]]y]", and null quotes an empty name.
        /// </summary>
        private static string QuoteMySql(string name) { return "`" + (name ?? "").Replace("`", "``") + "`"; }
        private static string QuoteSql(string name) { return "[" + (name ?? "").Replace("]", "]]") + "]"; }
        private static string QuoteSqlite(string name) { return "\"" + (name ?? "").Replace("\"", "\"\"") + "\""; }

        /// <summary>Reads a source table in batches of 20 and sends each batch (as .MySqlImport/.SqliteImport do); progress on the form.</summary>
        private static void ImportRows(cf map, IEnumerable<Func<string, string>> rows, int count)
        {
            // The bar is reset to 0, with count as its maximum, before the first row is read.
            ControlHelper.ThreadInvokerControl(map.pb, () =>
            {
                map.pb.ProcessExt.Value = 0;
                map.pb.ProcessExt.MaxValue = count;
            });
            List<ImportEntity> list = new List<ImportEntity>();
            foreach (Func<string, string> r in rows)
            {
                // code, name and price are always read from their mapped columns. singlePrice,
                // unit and spec are read only when a column was mapped for them, and are ""
                // otherwise. A mapped column that the source lacks makes r throw, which ends the
                // import in the calling reader's catch.
                list.Add(new ImportEntity
                {
                    code = r(map.strCodeCom),
                    name = r(map.strNameCom),
                    price = r(map.strPriceCom),
                    singlePrice = string.IsNullOrEmpty(map.strsinglePriceCom) ? "" : r(map.strsinglePriceCom),
                    unit = string.IsNullOrEmpty(map.strUnitCom) ? "" : r(map.strUnitCom),
                    spec = string.IsNullOrEmpty(map.strSpecCom) ? "" : r(map.strSpecCom)
                });
                if (list.Count >= 20)
                {
                    map.pb.Import(list, map.blnReplace);
                    ControlHelper.ThreadInvokerControl(map.pb, () =>
                    {
                        map.pb.ProcessExt.Value = map.pb.ProcessExt.Value + 20;
                        map.pb.LblProcess.Text = map.pb.ProcessExt.Value + "/" + map.pb.ProcessExt.MaxValue;
                    });
                }
            }
            if (list.Count > 0)
            {
                map.pb.Import(list, map.blnReplace);
            }
            // After the last send, the success tip shows and the bar and its label are reset.
            ControlHelper.ThreadInvokerControl(map.pb, () =>
            {
                FrmTips.ShowTipsSuccess(map.pb, "导入成功!");
                map.pb.ProcessExt.Value = 0;
                map.pb.LblProcess.Text = "";
            });
        }

        /// <summary>
        /// Logs the full exception but shows only its message.
        /// </summary>
        private static void ShowImportError(cf map, Exception ex)
        {
            LogFactory.FileLoger.WriteError("导入商品失败", ex);
            ControlHelper.ThreadInvokerControl(map.pb, () => FrmTips.ShowTipsError(map.pb, "导入失败：" + ex.Message));
        }

        #region connection tests (btnTest_BtnClick)
        private sealed class bp
        {
            public FrmImportGoods mx;
            public string strIP, strCheckType, strUserName, strPassword, strDB;
            /// <summary>
            /// TestConnection handles the connection and its outcome; bq and br differ from this
            /// only in engine and connection string.
            /// </summary>
            public void my() { TestConnection(mx, SqlSugar.DbType.SqlServer, SqlServerConn(strIP, strCheckType, strUserName, strPassword, strDB)); }
        }

        private sealed class bq
        {
            public FrmImportGoods na;
            public string strIP, strUserName, strPassword, strDB;
            public int intPort;
            public void nb() { TestConnection(na, SqlSugar.DbType.MySql, MySqlConn(strIP, intPort, strUserName, strPassword, strDB)); }
        }

        private sealed class br
        {
            public FrmImportGoods nd;
            public string strFile, strPassword;
            public bool blnWal;
            /// <summary>
            /// br passes blnWal through, while the table listing in bv always opens without WAL.
            /// </summary>
            public void ne() { TestConnection(nd, SqlSugar.DbType.Sqlite, SqliteConn(strFile, strPassword, blnWal)); }
        }

        private sealed class bs
        {
            public FrmImportGoods ng;
            public string strFile;
            public void nh()
            {
                // Only the sheet name is read, as a readability check; no rows are loaded.
                try
                {
                    NPOIExcel.GetSheetName(strFile);
                    ControlHelper.ThreadInvokerControl(ng, () => FrmTips.ShowTipsSuccess(ng, "文件可以读取"));
                }
                catch (Exception ex)
                {
                    LogFactory.FileLoger.WriteError("读取Excel失败", ex);
                    ControlHelper.ThreadInvokerControl(ng, () => FrmTips.ShowTipsWarning(ng, "文件无法读取：" + ex.Message));
                }
            }
        }
        #endregion

        #region table lists (btnLoadTable_BtnClick)
        private sealed class bt
        {
            public FrmImportGoods nj;
            public string strIP, strCheckType, strUserName, strPassword, strDb;
            public void nl() { LoadTables(nj, SqlSugar.DbType.SqlServer, SqlServerConn(strIP, strCheckType, strUserName, strPassword, strDb), QuoteSql); }
        }

        private sealed class bu
        {
            public FrmImportGoods nq;
            public string strIP, strUserName, strPassword, strDB;
            public int intPort;
            public void ns() { LoadTables(nq, SqlSugar.DbType.MySql, MySqlConn(strIP, intPort, strUserName, strPassword, strDB), QuoteMySql); }
        }

        private sealed class bv
        {
            public FrmImportGoods nw;
            public string strFile, strPassword;
            public void ny() { LoadTables(nw, SqlSugar.DbType.Sqlite, SqliteConn(strFile, strPassword, false), QuoteSqlite); }
        }

        /// <summary>Excel: the first sheet and its header row (as .11 lists a workbook).</summary>
        private sealed class bw
        {
            public FrmImportGoods oc;
            public string strFile;
            public void od()
            {
                try
                {
                    string sheet = NPOIExcel.GetSheetName(strFile);
                    DataTable dt = NPOIExcel.ImportExceltoDt(strFile, sheet, -1, 1);
                    var tables = new List<KeyValuePair<string, List<string>>>();
                    tables.Add(new KeyValuePair<string, List<string>>(sheet, dt.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToList()));
                    // The sheet becomes the tree's only table node, so ShowTables selects its
                    // first column, just as for a database.
                    ControlHelper.ThreadInvokerControl(oc, () => oc.ShowTables(tables));
                }
                catch (Exception ex)
                {
                    LogFactory.FileLoger.WriteError("读取Excel失败", ex);
                    ControlHelper.ThreadInvokerControl(oc, () => FrmTips.ShowTipsWarning(oc, "文件无法读取：" + ex.Message));
                }
            }
        }
        #endregion

        #region database lists (btnLoadDB1/2_BtnClick)
        private sealed partial class DatabaseListLoader
        {
            private sealed partial class DatabaseList
            {
                public void ShowDatabases()
                {
                    // Sets lstDatabase as the Source of Loader.Owner's
                    // IHIMHIADHOAAJJLLEOLKDMCHNJDGACNPJKGJ box.
                    Loader.Owner.IHIMHIADHOAAJJLLEOLKDMCHNJDGACNPJKGJ.Source = lstDatabase;
                }
            }
        }

        private sealed class CLoadDB2ButtonClick
        {
            public FrmImportGoods form;
            public string strIP, strUserName, strPassword;
            public int intPort;

            public void LoadDatabases()
            {
                try
                {
                    var list = new List<KeyValuePair<string, string>>();
                    // Connects with an empty catalog and lists databases with "show databases".
                    // The first column of each row becomes both the key and the shown text.
                    using (SqlSugarClient db = NewClient(SqlSugar.DbType.MySql, MySqlConn(strIP, intPort, strUserName, strPassword, "")))
                    {
                        foreach (DataRow row in db.Ado.GetDataTable("show databases").Rows)
                        {
                            list.Add(new KeyValuePair<string, string>(row[0].ToString(), row[0].ToString()));
                        }
                    }
                    ControlHelper.ThreadInvokerControl(form, () => form.BHLJBFJCIIMNOHCANNPPALIEPHKMJDDHFKGP.Source = list);
                }
                catch (Exception ex)
                {
                    LogFactory.FileLoger.WriteError("读取数据库失败", ex);
                    ControlHelper.ThreadInvokerControl(form, () => FrmTips.ShowTipsWarning(form, "读取数据库失败：" + ex.Message));
                }
            }
        }
        #endregion

        #region one table into the grid (tvTable_AfterSelect)
        private sealed class SchemaGetter
        {
            public FrmImportGoods form;
            public string strTableName;

            public void Show(Func<DataTable> read)
            {
                // read runs on the calling thread, and only the grid's DataSource is set through
                // ThreadInvokerControl; a failed read leaves the grid as it was.
                try
                {
                    DataTable dt = read();
                    ControlHelper.ThreadInvokerControl(form, () => form.PAEPKFELBFIJJCBAFEDJBILLKAMCPCLOHBFH.DataSource = dt);
                }
                catch (Exception ex)
                {
                    LogFactory.FileLoger.WriteError("读取数据失败", ex);
                    ControlHelper.ThreadInvokerControl(form, () => FrmTips.ShowTipsWarning(form, "读取数据失败：" + ex.Message));
                }
            }

            public void Show(SqlSugar.DbType type, string conn, string quotedTable)
            {
                // The client is disposed once GetDataTable returns, and the whole table is read
                // with no row limit.
                Show(() =>
                {
                    using (SqlSugarClient db = NewClient(type, conn))
                    {
                        return db.Ado.GetDataTable("select * from " + quotedTable);
                    }
                });
            }
        }

        private sealed class CODBCReader
        {
            public SchemaGetter schema;
            public string strIP, strCheckType, strUserName, strPassword, strDb;
            /// <summary>
            /// Each reader quotes schema.strTableName for its engine: "[goods]" here, "`goods`" for
            /// MySQL and double quotes for SQLite. COleAccess opens SQLite without WAL.
            /// </summary>
            public void Read() { schema.Show(SqlSugar.DbType.SqlServer, SqlServerConn(strIP, strCheckType, strUserName, strPassword, strDb), QuoteSql(schema.strTableName)); }
        }

        private sealed class CMysqlReader
        {
            public SchemaGetter schema;
            public string strIP, strUserName, strPassword, strDB;
            public int intPort;
            public void Read() { schema.Show(SqlSugar.DbType.MySql, MySqlConn(strIP, intPort, strUserName, strPassword, strDB), QuoteMySql(schema.strTableName)); }
        }

        private sealed class COleAccess
        {
            public SchemaGetter schema;
            public string strFile, strPassword;
            public void Read() { schema.Show(SqlSugar.DbType.Sqlite, SqliteConn(strFile, strPassword, false), QuoteSqlite(schema.strTableName)); }
        }

        /// <summary>Excel: the first 50 rows of the sheet (as .17 previews a sheet).</summary>
        private sealed class CFileReader
        {
            public SchemaGetter schema;
            public string strFile;
            public void Read() { schema.Show(() => NPOIExcel.ImportExceltoDt(strFile, schema.strTableName, -1, 50)); }
        }

        /// <summary>Two mapping boxes set to the same field.</summary>
        private sealed class ComboMatcher
        {
            public UCComboBox uc;
            /// <summary>
            /// Controls that are not a UCComboBox never match, and uc also matches itself.
            /// </summary>
            public bool IsSame(Control c) { return c is UCComboBox && ((UCComboBox)c).SelectedValue == uc.SelectedValue; }
        }
        #endregion

        #region import (btnImportGoods_BtnClick, Import)
        /// <summary>The column mapping of one import.</summary>
        private sealed class cf
        {
            /// <summary>
            /// pb is the form whose Import method and progress controls every import step uses.
            /// strTableName names the table or sheet. The str*Com fields hold source column names
            /// and stay empty for an unmapped optional field. blnReplace is passed to every Import
            /// call.
            /// </summary>
            public FrmImportGoods pb;
            public string strTableName, strCodeCom, strNameCom, strPriceCom, strsinglePriceCom, strSpecCom, strUnitCom;
            public bool blnReplace;
        }

        private sealed class cg
        {
            public cf pc;
            public string strIP, strCheckType, strUserName, strPassword, strDb;
            public void pd()
            {
                try
                {
                    // Reads the whole table once; each row then becomes a function from a column
                    // name to that cell's text via ToStringExt, so r("code") gives the code cell.
                    using (SqlSugarClient db = NewClient(SqlSugar.DbType.SqlServer, SqlServerConn(strIP, strCheckType, strUserName, strPassword, strDb)))
                    {
                        DataTable dt = db.Ado.GetDataTable("select * from " + QuoteSql(pc.strTableName));
                        ImportRows(pc, dt.Rows.Cast<DataRow>().Select(r => (Func<string, string>)(c => r[c].ToStringExt())), dt.Rows.Count);
                    }
                }
                catch (Exception ex)
                {
                    ShowImportError(pc, ex);
                }
            }
        }

        private sealed partial class ch
        {
            public cf pk;
            public string strIP, strUserName, strPassword, strDB;
            public int intPort;

            /// <summary>
            /// Only calls ConnectDB; the helpers below act directly on pk.pb's controls.
            /// </summary>
            public void pl() { ConnectDB(); }

            private void SetTotal(int count)
            {
                // Restarts the bar at 0 with count as its maximum.
                pk.pb.ProcessExt.Value = 0;
                pk.pb.ProcessExt.MaxValue = count;
            }

            private void AfterError(Exception ex)
            {
                // Shows the message, then resets the bar and clears its label, as pz does.
                FrmTips.ShowTipsError(pk.pb, "导入失败：" + ex.Message);
                pk.pb.ProcessExt.Value = 0;
                pk.pb.LblProcess.Text = "";
            }

            private void AfterConnected(bool blnConnected)
            {
                // Warns with the server address only when the connection failed; success shows
                // nothing here.
                if (!blnConnected)
                {
                    FrmTips.ShowTipsWarning(pk.pb, "无法连接到服务器：" + strIP);
                }
            }
        }

        private sealed partial class ci
        {
            public cf ps;
            public string strFile, strPassword;
            /// <summary>
            /// Only calls GetimportList.
            /// </summary>
            public void pt() { GetimportList(); }
        }

        /// <summary>ci's outcome: px runs last on the UI thread.</summary>
        private sealed class PDKMFLNABHKABNNCIFKNHOEEFCBLAHDPKCOA
        {
            public ci NHLFHENPCDLBLKPALGNCHAKNLJMBCJMOGNLD;
            public cf MMNACPCJOAILMLCJIMFEPBJHFNIJLBOCKMLJ;
            public bool GIMDLAPFONOBEHEBMNBHAEGMGJLBFDMIINOE;
            public void px()
            {
                // A true flag shows nothing.
                if (!GIMDLAPFONOBEHEBMNBHAEGMGJLBFDMIINOE)
                {
                    FrmTips.ShowTipsWarning(MMNACPCJOAILMLCJIMFEPBJHFNIJLBOCKMLJ.pb, "导入未完成");
                }
            }
        }

        /// <summary>ci's row count: py sets the progress maximum.</summary>
        private sealed class IDNEIMDIFNDADDNMIBCNLKIAMGBLBDDKAEEK
        {
            public PDKMFLNABHKABNNCIFKNHOEEFCBLAHDPKCOA LKLCDFGFPCOJICOPCONMDHDOAILAGFGEMAGB;
            public ci NHLFHENPCDLBLKPALGNCHAKNLJMBCJMOGNLD;
            public cf MMNACPCJOAILMLCJIMFEPBJHFNIJLBOCKMLJ;
            public int FLAEALIALGNMFCHLFNIMAANPGCAPMNMNKIGI;
            public void py()
            {
                // The same reset as ch.SetTotal, using the count held in its own int field.
                MMNACPCJOAILMLCJIMFEPBJHFNIJLBOCKMLJ.pb.ProcessExt.Value = 0;
                MMNACPCJOAILMLCJIMFEPBJHFNIJLBOCKMLJ.pb.ProcessExt.MaxValue = FLAEALIALGNMFCHLFNIMAANPGCAPMNMNKIGI;
            }
        }

        /// <summary>ci's failure: pz shows it.</summary>
        private sealed class CAGLKMHDPKPNODNAPMHMJFFAHFHNPLLKGGCM
        {
            public PDKMFLNABHKABNNCIFKNHOEEFCBLAHDPKCOA LKLCDFGFPCOJICOPCONMDHDOAILAGFGEMAGB;
            public ci NHLFHENPCDLBLKPALGNCHAKNLJMBCJMOGNLD;
            public cf MMNACPCJOAILMLCJIMFEPBJHFNIJLBOCKMLJ;
            public Exception JNJHCNOLOOFGNNFPMPNHAEHALLAJNCKBKHOA;
            public void pz()
            {
                // The same steps as ch.AfterError, taking the exception from its own field.
                FrmTips.ShowTipsError(MMNACPCJOAILMLCJIMFEPBJHFNIJLBOCKMLJ.pb, "导入失败：" + JNJHCNOLOOFGNNFPMPNHAEHALLAJNCKBKHOA.Message);
                MMNACPCJOAILMLCJIMFEPBJHFNIJLBOCKMLJ.pb.ProcessExt.Value = 0;
                MMNACPCJOAILMLCJIMFEPBJHFNIJLBOCKMLJ.pb.LblProcess.Text = "";
            }
        }

        /// <summary>Excel: the whole sheet (as .21 reads it).</summary>
        private sealed class cj
        {
            public cf qa;
            public string strFile;
            public void qb()
            {
                try
                {
                    // Reads the whole sheet named by strTableName and imports it through the same
                    // row functions as the SQL Server reader.
                    DataTable table = NPOIExcel.ImportExceltoDt(strFile, qa.strTableName);
                    ImportRows(qa, table.Rows.Cast<DataRow>().Select(r => (Func<string, string>)(c => r[c].ToStringExt())), table.Rows.Count);
                }
                catch (Exception ex)
                {
                    ShowImportError(qa, ex);
                }
            }
        }

        /// <summary>One upload: the batch as upload items (as .22 builds them) and the codes the cloud refused.</summary>
        private sealed class ck
        {
            public List<API_ImportGoods> lstGoods;
            public List<string> lstFail;

            public void qi(ImportEntity p)
            {
                // Rows without a code or a name are dropped without any message.
                if (string.IsNullOrEmpty(p.code) || string.IsNullOrEmpty(p.name))
                {
                    return;
                }
                // Codes shorter than five characters are padded on the left with zeros: "123"
                // becomes "00123", while "123456" stays as it is.
                if (p.code.Length < 5)
                {
                    p.code = p.code.PadLeft(5, '0');
                }
                // Every text is trimmed, and spec and unit go into specName and unitName.
                lstGoods.Add(new API_ImportGoods
                {
                    code = p.code.Trim(),
                    name = p.name.Trim(),
                    price = p.price.Trim(),
                    singlePrice = p.singlePrice.Trim(),
                    specName = p.spec.Trim(),
                    unitName = p.unit.Trim(),
                });
            }

            public bool qj(API_ImportGoods g)
            {
                // An exact, case-sensitive match of the code against the refused list.
                return lstFail.Contains(g.code);
            }
        }

        /// <summary>A saved import definition (JSON) chosen in the definition box: fills the form from it.</summary>
        private sealed class cl
        {
            public FrmImportGoods qk;
            public string strConfigType;

            public void ql()
            {
                try
                {
                    // The definition is downloaded from the API's update/configs/ path plus
                    // strConfigType into importconfig.json in the temp folder. It is then parsed
                    // as an ImportJsonEntity, and the file is deleted before the form is filled.
                    string file = HttpMethods.DownloadFile(SystemParas.Instance.APIUrl + "update/configs/" + strConfigType, Path.Combine(Path.GetTempPath(), "importconfig.json"));
                    ImportJsonEntity config = Json.ToJsonObject<ImportJsonEntity>(File.ReadAllText(file));
                    File.Delete(file);
                    ControlHelper.ThreadInvokerControl(qk, () => qk.ShowConfig(config));
                }
                catch (Exception ex)
                {
                    // Any failure is logged and shown as a fixed message, without the exception
                    // text.
                    LogFactory.FileLoger.WriteError("下载配置文件失败", ex);
                    ControlHelper.ThreadInvokerControl(qk, () => FrmTips.ShowTipsWarning(qk, "下载配置文件失败"));
                }
            }
        }

        private void ShowConfig(ImportJsonEntity config)
        {
            // The same definition is kept in both fields.
            HFCBFEDFJFBMBPBLJPFBNOLCLDDLJBPOPBLN = 导入定义 = config;
            LFBMGDCJNKOPMCDFJMCLAAEPMDMICENGNHCD.Text = config.SqlitePath;
            KLAAELHCKABDKBKJHAKBCOMMJEEEPIFOILKF.Text = config.SqlitePW;
            BFGOFGJOKODAIJAKMOHKAIAOPJBIFCGLIIND.Checked = config.SqliteWal;
            // "TYPE_1" to "TYPE_3" pick rdoType1 to rdoType3; any other value, null included,
            // picks rdoType4.
            UCRadioButton radio = config.SourceType == "TYPE_1" ? rdoType1 : config.SourceType == "TYPE_2" ? rdoType2 : config.SourceType == "TYPE_3" ? rdoType3 : rdoType4;
            // Unchecking first makes the next line a real change from false, even when that radio
            // was already checked.
            radio.Checked = false;
            radio.Checked = true;
        }
        #endregion
    }

    /// <summary>
    /// Read a UCComboBox choice without ever returning null.
    /// </summary>
    internal static class UCComboBoxExt
    {
        /// <summary>The value (Source key) of the choice, "" when none.</summary>
        public static string GetStringOfCombox(this UCComboBox box)
        {
            return box.SelectedValue ?? "";
        }

        /// <summary>The shown text of the choice, "" when none.</summary>
        public static string SelectedTextEx(this UCComboBox box)
        {
            return box.SelectedText ?? "";
        }
    }
}
