using System;
using SqlSugar;

namespace WELVOLIN.Dal
{
    /// <summary>
    /// The main database that every BaseDal works on (set by CommonHelper.InitDB), and the
    /// connection that BaseDal()/BaseDal(true) share on each thread.
    /// </summary>
    public static class DbContext
    {
        public static string ConnectionString { get; set; }

        public static DbType DbType { get; set; }

        [ThreadStatic]
        private static SqlSugarClient t_shared;

        /// <summary>A new client on the main database.</summary>
        internal static SqlSugarClient CreateClient()
        {
            return new SqlSugarClient(new ConnectionConfig
            {
                ConnectionString = ConnectionString,
                DbType = DbType,
                IsAutoCloseConnection = true
            });
        }

        /// <summary>This thread's client, renewed when the main database has changed.</summary>
        internal static SqlSugarClient SharedClient
        {
            get
            {
                if (t_shared == null || t_shared.CurrentConnectionConfig.ConnectionString != ConnectionString || t_shared.CurrentConnectionConfig.DbType != DbType)
                {
                    if (t_shared != null) t_shared.Dispose();
                    t_shared = CreateClient();
                }
                return t_shared;
            }
        }
    }
}
