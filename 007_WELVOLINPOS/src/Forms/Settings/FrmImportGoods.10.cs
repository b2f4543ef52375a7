/*
 * Checks whether an external SQL Server or MySQL database can be reached. Each test builds a
 * connection string from the supplied server, database and login values, then opens it through
 * SqlSugar. When the host is written as a dotted IPv4 address, it is pinged first. The result is
 * shown as a tip on the form's UI thread, so both methods can run on a worker thread. Neither
 * method returns a value.
 */
using System;
using System.Windows.Forms;

using WELVOLIN.Controls.Forms;
using WELVOLIN.Controls;
using WELVOLIN.Common;
using WELVOLIN.Utils;
using WELVOLIN.Bll;
using System.Data;

namespace WELVOLIN.POS.Forms.Settings
{
    /// <summary>
    /// 导入商品数据
    /// </summary>
    public class FrmImportGoods : FrmTemp1
    {
        #region 方法
        /// <summary>
        /// 测试外部数据库链接（SqlServer数据库）
        /// </summary>
        /// <param name="strIP"></param>
        /// <param name="strCheckType"></param>
        /// <param name="strUserName"></param>
        /// <param name="strPassword"></param>
        /// <param name="strDB"></param>
        private void btnTestSqlServer(string strIP, string strCheckType, string strUserName, string strPassword, string strDB)
        {
            // IsOK is set to true only when a connection reaches the Open state, so every other
            // path reports failure.
            bool IsOK = false;
            try
            {
                #region 测试是否ping通
                if (System.Text.RegularExpressions.Regex.IsMatch(strIP, @"^(?:25[0-5]\.|2[0-4]\d\.|[01]?\d?\d\.){3}(?:25[0-5]|2[0-4]\d|[01]?\d?\d)$")
                    && !Net.Ping(strIP, 120))
                {
                    IsOK = false;
                }
                #endregion
                else
                {
                    #region 测试连接数据库
                    string strConn = @"SERVER=" + strIP + @";DATABASE=" + strDB + ";";
                    // If strCheckType differs from CommFunc.SelectComputer, integrated security is
                    // used and the user name and password are ignored. Otherwise UID and PWD are
                    // appended instead.
                    if (strCheckType != CommFunc.SelectComputer)
                    {
                        strConn = strConn + @"Integrated Security=True";
                    }
                    else
                    {
                        strConn = strConn + @"UID=" + strUserName + @";PWD=" + strPassword + ";";
                    }

                    SqlSugar.ConnectionConfig cfg = new SqlSugar.ConnectionConfig();
                    cfg.ConnectionString = strConn;
                    cfg.DbType = SqlSugar.DbType.SqlServer;
                    cfg.IsAutoCloseConnection = true;
                    cfg.IsShardSameThread = true;
                    SqlSugar.SqlSugarClient db = new SqlSugar.SqlSugarClient(cfg);
                    // Opening throws on an unreachable server or a rejected login. The catch below
                    // turns that into a failed result.
                    db.Ado.Open();
                    if (db.Ado.Connection.State == System.Data.ConnectionState.Open)
                    {
                        IsOK = true;
                        db.Ado.Close();
                    }
                    #endregion
                }
            }
            catch (Exception)
            {
                IsOK = false;
            }

            // The outcome is passed back to the form through ControlHelper.ThreadInvokerControl
            // before the tip is shown.
            ControlHelper.ThreadInvokerControl(this, () => {
                if (IsOK)
                {
                    FrmTips.ShowTipsSuccess(this, "连接成功");
                }
                else
                {
                    FrmTips.ShowTipsWarning(this, "连接失败");
                }
            });
        }


        /// <summary>
        /// 测试外部数据库链接（MySql数据库）
        /// </summary>
        /// <param name="strIP"></param>
        /// <param name="intPort"></param>
        /// <param name="strDB"></param>
        /// <param name="strUserName"></param>
        /// <param name="strPassword"></param>
        private void btnTestMySql(string strIP, int intPort, string strDB, string strUserName, string strPassword)
        {
            bool IsOK = false;
            try
            {
                #region 测试是否ping通
                if (System.Text.RegularExpressions.Regex.IsMatch(strIP, @"^(?:25[0-5]\.|2[0-4]\d\.|[01]?\d?\d\.){3}(?:25[0-5]|2[0-4]\d|[01]?\d?\d)$")
                    && !Net.Ping(strIP, 120))
                {
                    IsOK = false;
                }
                #endregion
                else
                {
                    #region 测试连接数据库
                    // The MySQL string always includes the user, the password and the port. A port
                    // of 3306, for example, ends the string with "port=3306".
                    string strConn = @"server=" + strIP + @";database=" + strDB + @";uid=" + strUserName + @";pwd=" + strPassword + @";port=" + intPort;

                    SqlSugar.ConnectionConfig cfg = new SqlSugar.ConnectionConfig();
                    cfg.ConnectionString = strConn;
                    cfg.DbType = SqlSugar.DbType.MySql;
                    cfg.IsAutoCloseConnection = true;
                    cfg.IsShardSameThread = true;
                    SqlSugar.SqlSugarClient db = new SqlSugar.SqlSugarClient(cfg);
                    db.Ado.Open();
                    if (db.Ado.Connection.State == System.Data.ConnectionState.Open)
                    {
                        IsOK = true;
                        db.Ado.Close();
                    }
                    #endregion
                }
            }
            catch (Exception)
            {
                IsOK = false;
            }

            ControlHelper.ThreadInvokerControl(this, () => {
                if (IsOK)
                {
                    // Unlike the SQL Server test, these messages go through CommFunc.txt before
                    // they are shown.
                    FrmTips.ShowTipsSuccess(this, CommFunc.txt("连接成功"));
                }
                else
                {
                    FrmTips.ShowTipsWarning(this, CommFunc.txt("连接失败"));
                }
            });
        }
        #endregion
    }
}
