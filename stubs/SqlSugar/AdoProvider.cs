// Stand-in for the SqlSugar ORM (not served by any registry): Ado over ADO.NET.
// SQLite through Mono.Data.Sqlite, SQL Server through System.Data.SqlClient, MySQL through MySqlConnector.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace SqlSugar
{
    public class AdoProvider : IDisposable
    {
        private readonly ConnectionConfig _config;
        private IDbConnection _connection;

        internal AdoProvider(ConnectionConfig config) { _config = config; }

        public IDbConnection Connection
        {
            get
            {
                if (_connection == null)
                {
                    switch (_config.DbType)
                    {
                        case DbType.SqlServer: _connection = new System.Data.SqlClient.SqlConnection(_config.ConnectionString); break;
                        case DbType.MySql: _connection = new MySqlConnector.MySqlConnection(_config.ConnectionString); break;
                        // Every DbType other than SqlServer and MySql opens a SQLite connection
                        // here, whereas SqlSugar uses a matching provider for each type, such as
                        // Oracle or PostgreSQL.
                        default: _connection = new Mono.Data.Sqlite.SqliteConnection(_config.ConnectionString); break;
                    }
                }
                return _connection;
            }
        }

        public IDbTransaction Transaction { get; private set; }

        public void Open()
        {
            if (Connection.State == ConnectionState.Open) return;
            Connection.Open();
            if (_config.DbType == DbType.Sqlite) TSqlFunctions.OnOpen(Connection);
        }

        public void Close()
        {
            if (Transaction == null && _connection != null && _connection.State != ConnectionState.Closed)
                _connection.Close();
        }

        /// <summary>Opens a transaction unless one is already open on this connection.</summary>
        public void BeginTran()
        {
            if (Transaction != null) return;
            Open();
            Transaction = Connection.BeginTransaction();
        }

        /// <summary>Commits the open transaction; does nothing when none is open.</summary>
        public void CommitTran()
        {
            EndTran(t => t.Commit());
        }

        /// <summary>Rolls back the open transaction; does nothing when none is open.</summary>
        public void RollbackTran()
        {
            EndTran(t => t.Rollback());
        }

        private void EndTran(Action<IDbTransaction> end)
        {
            if (Transaction == null) return;
            // cleared first: after a failed statement SQLite may have rolled back already, and then Rollback and Dispose throw
            var transaction = Transaction;
            Transaction = null;
            try { end(transaction); }
            finally { AutoClose(); transaction.Dispose(); }
        }

        private void AutoClose()
        {
            if (_config.IsAutoCloseConnection) Close();
        }

        private IDbCommand CreateCommand(string sql, IEnumerable<SugarParameter> pars)
        {
            Open();
            var cmd = Connection.CreateCommand();
            // For SQLite the SQL goes through TSqlFunctions.Translate before running, and
            // TSqlFunctions.OnOpen runs on every opened connection. SqlSugar's Ado methods send
            // SQL as given.
            cmd.CommandText = _config.DbType == DbType.Sqlite ? TSqlFunctions.Translate(sql) : sql;
            cmd.Transaction = Transaction;
            if (pars != null)
            {
                foreach (var p in pars)
                {
                    var dp = cmd.CreateParameter();
                    dp.ParameterName = p.ParameterName.StartsWith("@") ? p.ParameterName : "@" + p.ParameterName;
                    dp.Value = p.Value ?? DBNull.Value;
                    cmd.Parameters.Add(dp);
                }
            }
            return cmd;
        }

        public int ExecuteCommand(string sql, params SugarParameter[] pars)
        {
            try
            {
                using (var cmd = CreateCommand(sql, pars)) return cmd.ExecuteNonQuery();
            }
            finally { if (Transaction == null) AutoClose(); }
        }

        public object GetScalar(string sql, params SugarParameter[] pars)
        {
            try
            {
                using (var cmd = CreateCommand(sql, pars)) return cmd.ExecuteScalar();
            }
            finally { if (Transaction == null) AutoClose(); }
        }

        public DataTable GetDataTable(string sql, params SugarParameter[] pars)
        {
            try
            {
                using (var cmd = CreateCommand(sql, pars))
                using (var reader = cmd.ExecuteReader())
                {
                    var dt = new DataTable();
                    if (_config.DbType != DbType.Sqlite)
                    {
                        dt.Load(reader);
                        return dt;
                    }
                    // SQLite types values per row, not per column: the columns hold objects
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        string name = reader.GetName(i);
                        dt.Columns.Add(dt.Columns.Contains(name) ? name + i : name, typeof(object));
                    }
                    var values = new object[reader.FieldCount];
                    while (reader.Read())
                    {
                        reader.GetValues(values);
                        dt.Rows.Add(values);
                    }
                    return dt;
                }
            }
            finally { if (Transaction == null) AutoClose(); }
        }

        public DataTable GetDataTable(string sql, List<SugarParameter> pars)
        {
            return GetDataTable(sql, pars == null ? null : pars.ToArray());
        }

        /// <summary>The reader closes the connection with it when the connection closes itself.</summary>
        public IDataReader GetDataReader(string sql, params SugarParameter[] pars)
        {
            var cmd = CreateCommand(sql, pars);
            var behavior = Transaction == null && _config.IsAutoCloseConnection ? CommandBehavior.CloseConnection : CommandBehavior.Default;
            return cmd.ExecuteReader(behavior);
        }

        public IDataReader GetDataReader(string sql, List<SugarParameter> pars)
        {
            return GetDataReader(sql, pars == null ? null : pars.ToArray());
        }

        public void Dispose()
        {
            RollbackTran();
            if (_connection != null) { _connection.Dispose(); _connection = null; }
        }
    }
}
