// Stand-in for the SqlSugar ORM (not served by any registry): the mapping attributes the models use.
using System;

namespace SqlSugar
{
    /// <summary>
    /// (no comment)
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class SugarTable : Attribute
    {
        public SugarTable(string tableName) { TableName = tableName; }
        public string TableName { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class SugarColumn : Attribute
    {
        public bool IsPrimaryKey { get; set; }
        public bool IsIdentity { get; set; }
        public bool IsIgnore { get; set; }
    }

    public class SugarParameter
    {
        public SugarParameter(string name, object value) { ParameterName = name; Value = value; }
        public string ParameterName { get; set; }
        public object Value { get; set; }
    }

    public enum DbType { MySql, SqlServer, Sqlite }

    public class ConnectionConfig
    {
        public string ConnectionString { get; set; }
        public DbType DbType { get; set; }
        public bool IsAutoCloseConnection { get; set; }
        public bool IsShardSameThread { get; set; }
    }

    [Serializable]
    public class DbTableInfo
    {
        public string Name { get; set; }
        public string Description { get; set; }
    }
}
