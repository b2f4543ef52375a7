// Stand-in for the SqlSugar ORM (not served by any registry): the few T-SQL functions that the
// program's given SQL uses, made available on SQLite connections. This is the one place for them.
// ISNULL is a keyword in SQLite and CONVERT's first argument is a type name, so the two are
// passed to SQLite as ifnull(...) and CONVERT('type', ...).
using System;
using System.Data;
using System.Globalization;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace SqlSugar
{
    internal static class TSqlFunctions
    {
        private static readonly Regex s_isnull = new Regex(@"\bisnull\s*\(", RegexOptions.IgnoreCase);
        private static readonly Regex s_convert = new Regex(@"\bconvert\s*\(\s*([a-z]+(?:\s*\(\s*\d+\s*\))?)\s*,", RegexOptions.IgnoreCase);
        private static bool s_registered;

        internal static string Translate(string sql)
        {
            if (string.IsNullOrEmpty(sql)) return sql;
            sql = s_isnull.Replace(sql, "ifnull(");
            return s_convert.Replace(sql, "CONVERT('$1',");
        }

        internal static void OnOpen(IDbConnection connection)
        {
            lock (typeof(TSqlFunctions))
            {
                if (!s_registered)
                {
                    SqliteFunction.RegisterFunction(typeof(ConvertFunction));
                    s_registered = true;
                    // functions are bound when a connection opens: reopen this one
                    connection.Close();
                    connection.Open();
                }
            }
            using (var cmd = connection.CreateCommand())
            {
                cmd.CommandText = "PRAGMA busy_timeout=10000";
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// CONVERT(type, value[, style]): int types give an integer, char types text, decimal types a
        /// number. Text that is no number gives NULL: an exception thrown in here hangs Mono.Data.Sqlite.
        /// </summary>
        [SqliteFunction(Name = "CONVERT", Arguments = -1, FuncType = FunctionType.Scalar)]
        private class ConvertFunction : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                if (args.Length < 2 || args[1] == null || args[1] is DBNull) return null;
                string type = Convert.ToString(args[0]).ToLowerInvariant();
                object value = args[1];
                if (type.EndsWith("int"))
                {
                    long l;
                    if (value is string s)
                    {
                        if (!long.TryParse(s.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out l))
                            return null;
                        return l;
                    }
                    return Convert.ToInt64(value, CultureInfo.InvariantCulture);
                }
                if (type.StartsWith("decimal") || type.StartsWith("numeric") || type == "money" || type == "float" || type == "real")
                    return Convert.ToDouble(value, CultureInfo.InvariantCulture);
                string text = Convert.ToString(value, CultureInfo.InvariantCulture);
                var m = Regex.Match(type, @"\((\d+)\)");
                if (m.Success && text.Length > int.Parse(m.Groups[1].Value)) text = text.Substring(0, int.Parse(m.Groups[1].Value));
                return text;
            }
        }
    }
}
