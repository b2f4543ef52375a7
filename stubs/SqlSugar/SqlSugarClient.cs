// Stand-in for the SqlSugar ORM (not served by any registry): the client, its Ado, DbFirst,
// DbMaintenance and Utilities members that the program calls, over plain ADO.NET.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace SqlSugar
{
    public class SqlSugarClient : IDisposable
    {
        public SqlSugarClient(ConnectionConfig config)
        {
            CurrentConnectionConfig = config;
            Ado = new AdoProvider(config);
            DbMaintenance = new DbMaintenanceProvider(this);
            Utilities = new ContextMethods();
        }

        public ConnectionConfig CurrentConnectionConfig { get; private set; }
        public AdoProvider Ado { get; private set; }
        public DbMaintenanceProvider DbMaintenance { get; private set; }
        public ContextMethods Utilities { get; private set; }
        public DbFirstProvider DbFirst { get { return new DbFirstProvider { Context = this }; } }

        public void Dispose() { Ado.Dispose(); }
    }

    public class DbFirstProvider
    {
        public SqlSugarClient Context { get; set; }
    }

    public class ContextMethods
    {
        /// <summary>Deep copy through binary serialization.</summary>
        public T TranslateCopy<T>(T source)
        {
            if (source == null) return default(T);
            var bf = new BinaryFormatter();
            using (var ms = new MemoryStream())
            {
                bf.Serialize(ms, source);
                ms.Position = 0;
                return (T)bf.Deserialize(ms);
            }
        }
    }

    public class DbMaintenanceProvider
    {
        private readonly SqlSugarClient _client;
        internal DbMaintenanceProvider(SqlSugarClient client) { _client = client; }

        /// <summary>
        /// isCache is ignored, so every call queries the database, and Description is never filled.
        /// SqlSugar itself can serve this list from its cache and reads table descriptions.
        /// </summary>
        public List<DbTableInfo> GetTableInfoList(bool isCache = true)
        {
            string sql;
            switch (_client.CurrentConnectionConfig.DbType)
            {
                case DbType.SqlServer: sql = "select name from sys.tables"; break;
                case DbType.MySql: sql = "select TABLE_NAME from information_schema.TABLES where TABLE_SCHEMA=database() and TABLE_TYPE='BASE TABLE'"; break;
                default: sql = "select name from sqlite_master where type='table' and name not like 'sqlite_%'"; break;
            }
            var list = new List<DbTableInfo>();
            foreach (DataRow dr in _client.Ado.GetDataTable(sql).Rows)
            {
                list.Add(new DbTableInfo { Name = Convert.ToString(dr[0]) });
            }
            return list;
        }
    }
}
