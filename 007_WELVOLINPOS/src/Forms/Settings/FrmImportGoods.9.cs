/*
 * Lists import data sources, probes remote database servers and fills a goods grid for import. The
 * slow work runs on background tasks, and every change to a control is sent back to the UI thread
 * through Invoke, ControlHelper.ThreadInvokerControl or InvokeHandle. GetAllSourceIPList fills the
 * provider and database combos. The two connection tests query a MySQL server through SqlSugar and
 * end in a warning tip on failure. When the saved importJsonEntity names the matching source type,
 * the restored selection leads straight into btnLoadTable_BtnClick, which reads cbo营运商 and cbo数据库
 * to reset the grid and show a timed loading toast.
 */
using WELVOLIN.Common.Loger;
using WELVOLIN.Controls;
using WELVOLIN.Controls.Controls;
using WELVOLIN.Controls.Forms;
using WELVOLIN.POS.Bll;
using WELVOLIN.POS.Utils;
using WELVOLIN.Utils;
using SqlSugar;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace WELVOLIN.POS.Forms.Settings
{
    /// <summary>
    /// 导入POS商品工具
    /// </summary>
    public partial class FrmImportGoods : FrmTemp1
    {
        #region 初始化

        /// <summary>
        /// 初始化
        /// </summary>
        public FrmImportGoods()
        {
            InitializeComponent();

            // Press feedback: the delete icon turns red while the mouse button is held and goes
            // back to gray on release.
            this.btnDelete.MouseDown += btnDeletel_MouseDown;
            this.btnDelete.MouseUp += btnDeletel_MouseUp;
        }

        #region 删除按钮按下、弹起处理

        /// <summary>
        /// 删除按钮按下
        /// </summary>
        public void btnDeletel_MouseDown(Object sender, MouseEventArgs e)
        {
            this.btnDelete.IconColor = Color.Red;
        }

        /// <summary>
        /// 删除按钮弹起
        /// </summary>
        public void btnDeletel_MouseUp(Object sender, MouseEventArgs e)
        {
            // WinForms sends MouseUp to the control that received MouseDown even if the cursor has
            // left it, so the icon always returns to gray.
            this.btnDelete.IconColor = Color.Gray;
        }

        #endregion

        #endregion

        #region 关闭窗体

        /// <summary>
        /// 关闭窗体
        /// </summary>
        private void btnClose_BtnClick(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion

        #region 获取所有数据源

        /// <summary>
        /// 获取所有数据源
        /// </summary>
        private void GetAllSourceIPList()
        {
            // The task is created and started explicitly on the thread pool. Its body catches
            // every exception itself, so a failure is only logged and never reaches the UI.
            new Task(() =>
            {
                try
                {
                    List<KeyValuePair<string, string>> listKeyPairs = new List<KeyValuePair<string, string>>();

                    ImportJsonEntity importJson = new ImportJsonEntity();
                    ImportJsonBll importJsonBll = new ImportJsonBll();

                    if (importJson != null)
                    {
                        // Key and value are the same SourceType string, so the combo's
                        // SelectedValue equals its display text.
                        listKeyPairs.Add(new KeyValuePair<string, string>(importJson.SourceType, importJson.SourceType));

                        // The check is made on cbo营运商, but cbo数据库 is the control updated. Both
                        // controls belong to the same form thread, so either check decides whether
                        // marshalling is needed.
                        if (this.cbo营运商.InvokeRequired == true)
                            this.cbo营运商.Invoke((Action)delegate
                            {
                                this.cbo数据库.Source = listKeyPairs;

                                if (listKeyPairs.Count > 0)
                                {
                                    // When the saved settings name this MSSQL source, the saved
                                    // MSSqlDB is restored and the grid is reloaded at once.
                                    // Otherwise the first entry is selected, which the Count > 0
                                    // guard keeps in range.
                                    if (this.importJsonEntity != null && this.importJsonEntity.SourceType == @"山东农行商城（THC8600MSSQL）")
                                    {
                                        this.cbo数据库.SelectedValue = this.importJsonEntity.MSSqlDB;

                                        // The handler ignores sender and e, so passing nulls is
                                        // enough to reuse it as a reload.
                                        this.btnLoadTable_BtnClick(null, null);
                                    }
                                    else
                                        this.cbo数据库.SelectedIndex = 0;
                                }
                            });
                        else
                        {
                            this.cbo数据库.Source = listKeyPairs;

                            if (listKeyPairs.Count > 0)
                            {
                                if (this.importJsonEntity != null && this.importJsonEntity.SourceType == @"山东农行商城（THC8600MSSQL）")
                                {
                                    this.cbo数据库.SelectedValue = this.importJsonEntity.MSSqlDB;

                                    this.btnLoadTable_BtnClick(null, null);
                                }
                                else
                                    this.cbo数据库.SelectedIndex = 0;
                            }
                        }

                        // This selection is marshalled to the UI thread, after the list of
                        // databases has been filled.
                        ControlHelper.ThreadInvokerControl(this, () =>
                        {
                            this.cbo营运商.SelectedValue = importJson.SourceType;
                        });
                    }
                }
                catch (Exception ex)
                {
                    // Failures are written only to the file log. The user sees no tip, and the
                    // combos keep their previous content.
                    LogFactory.FileLoger.WriteError("获取数据源失败", ex);
                }
            }).Start();
        }

        /// <summary>
        /// 测试远程数据库连接
        /// </summary>
        private void TestSQLConnection()
        {
            // These locals are captured by the task lambda and make up the MySQL connection string
            // built below.
            string strIP = string.Empty;
            int intPort = 0;
            string strUserName = string.Empty;
            string strPassword = string.Empty;

            new Task(() =>
            {
                bool isSuccess = false;

                try
                {
                    // Only a string that matches the IP pattern is pinged first, with 120 as the
                    // timeout argument. A non-matching string, such as a host name, skips the ping
                    // and goes straight to the connection attempt.
                    if (Regex.IsMatch(strIP, CommonFunction.IP) && !Net.Ping(strIP, 120))
                        isSuccess = false;

                    else
                    {
                        /// 检测MySQL连接
                        string strConnectionString = "server=" + strIP + ";user id=" + strUserName + ";password=" + strPassword + ";port=" + intPort;

                        // IsAutoCloseConnection lets SqlSugar close the connection after each
                        // command, so the client below is never closed explicitly.
                        ConnectionConfig connectionConfig = new ConnectionConfig()
                        {
                            ConnectionString = strConnectionString,
                            DbType = SqlSugar.DbType.MySql,
                            IsAutoCloseConnection = true,
                            IsShardSameThread = true
                        };

                        SqlSugarClient SqlDb = new SqlSugarClient(connectionConfig);

                        // SHOW DATABASES returns one column of schema names. Each row's first cell
                        // becomes both the key and the value of a combo entry.
                        DataTable dt = SqlDb.Ado.GetDataTable("SHOW DATABASES;");

                        List<KeyValuePair<string, string>> Source = new List<KeyValuePair<string, string>>();

                        foreach (DataRow row in dt.Rows)
                            Source.Add(new KeyValuePair<string, string>(row[0].ToString(), row[0].ToString()));

                        ControlHelper.ThreadInvokerControl(this, () =>
                        {
                            this.cbo数据库名称.Source = Source;

                            if (Source.Count > 0)
                            {
                                // Same restore rule as the MSSQL path: the saved MySqlDB is
                                // reselected and the grid is reloaded only for this MySQL source
                                // type.
                                if (this.importJsonEntity != null && this.importJsonEntity.SourceType == @"MySQL数据源1（THCMySQLImport1）")
                                {
                                    this.cbo数据库名称.SelectedValue = this.importJsonEntity.MySqlDB;

                                    this.btnLoadTable_BtnClick(null, null);
                                }
                                else
                                    this.cbo数据库名称.SelectedIndex = 0;
                            }
                        });

                        // This line is reached only after the query succeeded and the UI update
                        // was queued. Any exception above leaves isSuccess false.
                        isSuccess = true;
                    }
                }
                catch (Exception ex)
                {
                    LogFactory.FileLoger.WriteError("获取数据源失败", ex);
                    isSuccess = false;
                }

                // This runs after both success and failure. Only a failure shows a tip; a success
                // is silent here.
                ControlHelper.ThreadInvokerControl(this, () =>
                {
                    if (isSuccess == false)
                        FrmTips.ShowTipsWarning(this, "无法连接至MSSQL数据源");
                });
            }).Start();
        }

        /// <summary>
        /// 测试MySQL远程连接
        /// </summary>
        private void TestMySQLConnection()
        {
            string strIP = string.Empty;
            string strCheckType = string.Empty;
            string strUserName = string.Empty;
            string strPassword = string.Empty;
            string strDB = string.Empty;

            new Task(() =>
            {
                // A default KeyValuePair has Key false and Value null. Any path that never assigns
                // p therefore ends in the warning branch below.
                KeyValuePair<bool, string> p = new KeyValuePair<bool, string>();

                try
                {
                    // The local machine's own IP and any string that does not match the IP pattern
                    // are both rejected with the "enter a correct IP" message before any network
                    // call.
                    if (!strIP.Equals(NetInfo.GetIP()) && Regex.IsMatch(strIP, CommonFunction.IP))
                    {
                        // Here Net.Ping is called without a timeout argument, unlike the 120
                        // passed in TestSQLConnection.
                        if (!Net.Ping(strIP))
                            p = new KeyValuePair<bool, string>(false, "无效IP地址");

                        else
                        {
                            /// 检测MySQL连接

                            /// Pooling=true：连接MySQLl连接池
                            string strConnectionString = $"server={strIP};user id={strUserName};password={strPassword};Pooling=true;";

                            // Only the connection string is set here. The database type and
                            // connection options are added in the "数据库" case, the only branch that
                            // actually connects.
                            ConnectionConfig connectionConfig = new ConnectionConfig()
                            {
                                ConnectionString = strConnectionString
                            };

                            
                            // "数据源" yields a failure result with an empty message, so it still
                            // shows a warning tip. Any other value matches no case and leaves p at
                            // its default.
                            switch (strCheckType)
                            {
                                case "数据源":
                                    {
                                        p = new KeyValuePair<bool, string>(false, "");

                                        break;
                                    }
                                case "数据库":
                                    {
                                        connectionConfig.DbType = SqlSugar.DbType.MySql;

                                        connectionConfig.IsAutoCloseConnection = true;

                                        connectionConfig.IsShardSameThread = true;

                                        SqlSugarClient SqlDb = new SqlSugarClient(connectionConfig);

                                        // The schema name is passed as the @db parameter, not
                                        // concatenated. Zero rows means the schema either does not
                                        // exist or has no tables, and both cases are reported as
                                        // an invalid database.
                                        DataTable dt = SqlDb.Ado.GetDataTable("SELECT * FROM information_schema.TABLES WHERE information_schema.`TABLES`.TABLE_SCHEMA = @db;", new SugarParameter("@db", strDB));

                                        if (dt.Rows.Count >= 1)
                                        {
                                            // A success toast is shown here, and the true key
                                            // keeps the warning below from appearing.
                                            this.toastMessages.SuccessToast("测试连接", $"成功连接数据库{strDB}");

                                            p = new KeyValuePair<bool, string>(true, "测试成功");
                                        }
                                        else
                                            p = new KeyValuePair<bool, string>(false, $"无效数据库{strDB}");

                                        break;
                                    }
                            }

                        }
                    }
                    else
                        p = new KeyValuePair<bool, string>(false, "请输入正确的IP地址");
                }
                catch (Exception ex)
                {
                    LogFactory.FileLoger.WriteError("获取数据源失败", ex);
                    // The key is forced to false but the earlier message is kept. An exception
                    // thrown before p was assigned leaves a null message.
                    p = new KeyValuePair<bool, string>(false, p.Value);
                }

                // InvokeHandle brings the result back to the UI thread before the tip is shown.
                this.InvokeHandle(() =>
                {
                    if (p.Key == false)
                        FrmTips.ShowTipsWarning(this, p.Value);
                });
            }).Start();
        }

        #endregion

        #region 导入数据

        /// <summary>
        /// 导入数据
        /// </summary>
        private void btnLoadTable_BtnClick(object sender, EventArgs e)
        {
            // With no provider selected, the database combo is reset to its first item and nothing
            // is loaded.
            if (this.cbo营运商.SelectedValue == null)
            {
                this.cbo数据库.SelectedIndex = 0;

                return;
            }

            // Each of the three known provider strings clears the grid. It then binds an empty
            // GoodsXImport list if a database is selected, or falls back to the first database
            // otherwise. An unknown provider leaves the grid unchanged.
            switch (this.cbo营运商.SelectedValue.ToString())
            {
                case @"山东农行商城（THC8600MSSQL）":
                    {
                        /// 表格重置
                        this.dgvGoods.Source = null;

                        /// 发起查询
                        if (this.cbo数据库.SelectedValue != null)
                            this.dgvGoods.Source = new List<GoodsXImport>();

                        else
                        {
                            this.cbo数据库.SelectedIndex = 0;
                        }

                        break;
                    }
                case @"MySQL数据源1（THCMySQLImport1）":
                    {
                        /// 表格重置
                        this.dgvGoods.Source = null;

                        /// 发起查询
                        if (this.cbo数据库.SelectedValue != null)
                            this.dgvGoods.Source = new List<GoodsXImport>();
                        else
                        {
                            this.cbo数据库.SelectedIndex = 0;
                        }
                        break;
                    }
                case @"MySQL数据源2（THCMySQLImport2）":
                    {
                        /// 表格重置
                        this.dgvGoods.Source = null;

                        /// 发起查询
                        if (this.cbo数据库.SelectedValue != null)
                            this.dgvGoods.Source = new List<GoodsXImport>();
                        else
                        {
                            this.cbo数据库.SelectedIndex = 0;
                        }
                        break;
                    }
            }

            // 发起查询
            if (this.cbo数据库.SelectedValue != null)
            {
                // 查询
                AppMemory.OnMessageToast(this, $"数据初始化...");

                // Random.Next(10, 20) excludes 20, so the delay is 10–19 × 100 = 1000–1900 ms (for
                // example, 15 gives 1500 ms). The continuation runs after this delay and, through
                // InvokeHandle, restores the cursor and ends the loading toast.
                Task.Run(() =>
                {
                    Thread.Sleep(new Random().Next(10, 20) * 100);
                }).ContinueWith((task) =>
                {
                    this.InvokeHandle(() =>
                    {
                        this.Cursor = Cursors.Default;

                        AppMemory.EndMessageToast(this);
                    });
                });
            }
        }
        #endregion

        #region 全选/取消全选

        /// <summary>
        /// 全选(取消全选)
        /// </summary>
        private void btnSelectAll_BtnClick(object sender, EventArgs e)
        {
            // Nothing happens when the grid has no source or an empty one, so the button label
            // only toggles while rows exist.
            if (this.dgvGoods.Source != null)
            {
                if (this.dgvGoods.Source.Count > 0)
                {
                    // The label is toggled first, and the check state is then derived from the new
                    // label. A label that changes from "全选" to "取消全选" checks every row; a change
                    // back to "全选" unchecks them all.
                    this.btnSelectAll.BtnText = (this.btnSelectAll.BtnText == "全选" ? "取消全选" : "全选");

                    // Only a List<GoodsXImport> source is updated. For any other source type, only
                    // the label flips.
                    if (this.dgvGoods.Source is List<GoodsXImport>)
                    {
                        List<GoodsXImport> list = (List<GoodsXImport>)this.dgvGoods.Source;

                        list.ForEach(item =>
                        {
                            item.IsChecked = (btnSelectAll.BtnText == "全选" ? false : true);
                        });

                        // Clearing Source first makes the next assignment a change of value, so
                        // the grid receives the same list again along with the new IsChecked
                        // flags.
                        this.dgvGoods.Source = null;

                        this.dgvGoods.Source = list;
                    }
                }
            }
        }

        #endregion

        #region 删除

        /// <summary>
        /// 删除
        /// </summary>
        private void btnDelete_BtnClick(object sender, EventArgs e)
        {
        }

        #endregion

        #region 生成卡头/检查重复

        /// <summary>
        /// 生成卡头/检查重复
        /// </summary>
        private void btnExportGoods_BtnClick(object sender, EventArgs e)
        {

        }

        #endregion

        #region 导出离线(Excel格式)

        /// <summary>
        /// 导出离线(Excel格式)
        /// </summary>
        private void btnExportExcel_BtnClick(object sender, EventArgs e)
        {
            
        }

        #endregion

        #region 上传

        /// <summary>
        /// 上传
        /// </summary>
        private void btnUpload_BtnClick(object sender, EventArgs e)
        {
            
        }

        #endregion
    }
}
