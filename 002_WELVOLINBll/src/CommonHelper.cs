/*
 * Points the shared DbContext at a SQLite file named WELVOLIN.db in the given folder. When the
 * parameter table is missing, it runs the embedded SQL script to create the schema, and it reports
 * true or false for the outcome.
 */
using System;
using System.IO;
using System.Linq;
using WELVOLIN.Dal;
using WELVOLIN.Models;
using SqlSugar;

namespace WELVOLIN.Bll
{
    public class CommonHelper
    {
        /// <summary>
        /// 初始化主库的连接字符串
        /// </summary>
        /// <param name="strPath">the program folder, which holds the database file</param>
        /// <returns>false when the database cannot be opened or created</returns>
        public static bool InitDB(string strPath)
        {
            // These are static settings, set before the DAL below is created so that it connects
            // to this file.
            DbContext.ConnectionString = "Data Source=" + Path.Combine(strPath, "WELVOLIN.db");
            DbContext.DbType = DbType.Sqlite;
            try
            {
                var dal = new BaseDal<WELVOLIN_Sys_Parameter>(false);
                try
                {
                    // a new database file gets the tables of Dal/Schema.sql
                    if (!dal.CheckeExists("WELVOLIN_Sys_Parameter"))
                    {
                        string schema;
                        // GetManifestResourceStream returns null for a missing resource, and
                        // StreamReader then throws, which the outer catch turns into false.
                        using (var reader = new StreamReader(typeof(CommonHelper).Assembly.GetManifestResourceStream("WELVOLIN.Dal.Schema.sql")))
                        {
                            schema = reader.ReadToEnd();
                        }
                        dal.BeginTran();
                        // The script is split on ';' and blank fragments are dropped, so no
                        // statement in the script may contain a semicolon inside a literal. All
                        // fragments run in one transaction.
                        dal.ExecuteBySql(schema.Split(';').Where(s => s.Trim().Length > 0).ToArray());
                        dal.CommitTran();
                    }
                }
                finally
                {
                    dal.RollbackTran();
                    // CloseDB sits in finally, so the connection is closed whether schema creation
                    // succeeded, was skipped or threw.
                    dal.CloseDB();
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
