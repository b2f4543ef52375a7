using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Text.RegularExpressions;
using SqlSugar;

namespace WELVOLIN.Dal
{
    /// <summary>
    /// Data access for one model over SqlSugar's Ado. BaseDal() and BaseDal(true) work on the
    /// connection this thread shares, so several of them write inside one transaction; BaseDal(false)
    /// has a connection of its own. Transactions do not nest: BeginTran inside an open transaction,
    /// and Commit/Rollback with none open, do nothing.
    /// </summary>
    public class BaseDal<TEntity> where TEntity : class, new()
    {
        private readonly SqlSugarClient m_ownClient;
        private static readonly EntityMap s_map = EntityMap.Get(typeof(TEntity));

        public BaseDal() : this(true)
        {
        }

        /// <param name="blnShared">true: the thread's shared connection; false: an own connection</param>
        public BaseDal(bool blnShared)
        {
            if (!blnShared)
            {
                m_ownClient = DbContext.CreateClient();
            }
        }

        private SqlSugarClient Db { get { return m_ownClient ?? DbContext.SharedClient; } }

        #region 事务
        public void BeginTran() { Db.Ado.BeginTran(); }

        public void CommitTran() { Db.Ado.CommitTran(); }

        public void RollbackTran() { Db.Ado.RollbackTran(); }

        public void CloseDB() { Db.Ado.Close(); }
        #endregion

        #region 查询
        public List<TEntity> QueryList(string strWhere, SugarParameter[] pars, int? top, string orderBy)
        {
            return Read(Select(NormalizeWhere(strWhere), orderBy, top), pars);
        }

        public List<TEntity> QueryList(Expression<Func<TEntity, bool>> where, int? top = null, string orderBy = null)
        {
            SugarParameter[] pars;
            string strWhere = WhereBuilder.Build(where, Quote, out pars);
            return Read(Select(strWhere, orderBy, top), pars);
        }

        public TEntity QueryByID(object id)
        {
            var key = s_map.Keys.Single();
            return Read(Select(Quote(key.Name) + " = @id", null, 1), new[] { new SugarParameter("@id", id) }).FirstOrDefault();
        }

        public TEntity QueryEntity(string strWhere)
        {
            return Read(Select(NormalizeWhere(strWhere), null, 1), null).FirstOrDefault();
        }

        public TEntity QueryEntity(Expression<Func<TEntity, bool>> where)
        {
            return QueryList(where, 1).FirstOrDefault();
        }

        public object QueryScalar(string strSql, SugarParameter[] pars = null)
        {
            return Db.Ado.GetScalar(strSql, pars);
        }

        public DataTable QueryTable(string strSql, SugarParameter[] pars = null)
        {
            return Db.Ado.GetDataTable(strSql, pars);
        }

        public int SelectCount(string strWhere)
        {
            string where = NormalizeWhere(strWhere);
            return Convert.ToInt32(Db.Ado.GetScalar("SELECT COUNT(1) FROM " + Quote(s_map.TableName) + (where == null ? "" : " WHERE " + where)));
        }

        public DateTime GetDBTime()
        {
            string sql = "select datetime('now','localtime')";
            return Convert.ToDateTime(Db.Ado.GetScalar(sql));
        }
        #endregion

        #region 增删改
        public bool Insert(TEntity entity)
        {
            SugarParameter[] pars;
            return Db.Ado.ExecuteCommand(InsertSql(entity, out pars), pars) > 0;
        }

        public bool Insert(TEntity[] entities)
        {
            int count = 0;
            foreach (var entity in entities)
            {
                if (Insert(entity)) count++;
            }
            return count == entities.Length;
        }

        public int InsertReturnIdentity(TEntity entity)
        {
            SugarParameter[] pars;
            string identity = "SELECT last_insert_rowid()";
            return Convert.ToInt32(Db.Ado.GetScalar(InsertSql(entity, out pars) + ";" + identity, pars));
        }

        /// <summary>
        /// Updates the columns named in lstColumns (all columns when it is null or empty) of the row
        /// that strWhere, or else the primary key, picks. False when no row matched.
        /// </summary>
        public bool Update(TEntity entity, List<string> lstColumns, string strWhere)
        {
            var columns = s_map.Columns.Where(c => !c.IsPrimaryKey && !c.IsIdentity).ToList();
            if (lstColumns != null && lstColumns.Count > 0)
            {
                var chosen = columns.Where(c => lstColumns.Contains(c.Name, StringComparer.OrdinalIgnoreCase)).ToList();
                if (chosen.Count > 0) columns = chosen;
            }
            var pars = new List<SugarParameter>();
            string where = NormalizeWhere(strWhere) ?? KeyWhere(entity, pars);
            if (columns.Count == 0)
            {
                return Convert.ToInt32(Db.Ado.GetScalar("SELECT COUNT(1) FROM " + Quote(s_map.TableName) + " WHERE " + where, pars.ToArray())) > 0;
            }
            var sets = columns.Select(c =>
            {
                pars.Add(new SugarParameter("@c_" + c.Name, EntityMap.ToDb(c.Property.GetValue(entity, null))));
                return Quote(c.Name) + " = @c_" + c.Name;
            }).ToList();
            string sql = "UPDATE " + Quote(s_map.TableName) + " SET " + string.Join(", ", sets) + " WHERE " + where;
            return Db.Ado.ExecuteCommand(sql, pars.ToArray()) > 0;
        }

        public bool Update(TEntity entity, string strWhere)
        {
            return Update(entity, null, strWhere);
        }

        /// <summary>Updates all columns of each row by its primary key; gives the rows changed.</summary>
        public int Update(TEntity[] entities)
        {
            return entities.Count(e => Update(e, null, null));
        }

        /// <summary>Update of the changed columns; the models keep no dictionary-valued columns of their own.</summary>
        public bool UpdateEx(TEntity entity, List<string> changedKeys, Dictionary<string, object> dictValues)
        {
            return Update(entity, changedKeys, null);
        }

        public bool Delete(TEntity entity)
        {
            var pars = new List<SugarParameter>();
            Db.Ado.ExecuteCommand("DELETE FROM " + Quote(s_map.TableName) + " WHERE " + KeyWhere(entity, pars), pars.ToArray());
            return true;
        }

        public bool Delete(string strWhere)
        {
            string where = NormalizeWhere(strWhere);
            Db.Ado.ExecuteCommand("DELETE FROM " + Quote(s_map.TableName) + (where == null ? "" : " WHERE " + where));
            return true;
        }

        public bool Delete(Expression<Func<TEntity, bool>> where)
        {
            SugarParameter[] pars;
            string strWhere = WhereBuilder.Build(where, Quote, out pars);
            Db.Ado.ExecuteCommand("DELETE FROM " + Quote(s_map.TableName) + " WHERE " + strWhere, pars);
            return true;
        }
        #endregion

        #region SQL
        public int ExecuteBySql(string strSql, SugarParameter[] pars = null)
        {
            return Db.Ado.ExecuteCommand(strSql, pars);
        }

        public int ExecuteBySql(string[] lstSql, SugarParameter[] pars = null)
        {
            int count = 0;
            foreach (var sql in lstSql)
            {
                int n = Db.Ado.ExecuteCommand(sql, pars);
                if (n > 0) count += n;
            }
            return count;
        }

        /// <summary>
        /// Whether a table, view or other object exists: strSql is its bare name, a T-SQL
        /// "OBJECT_ID('name')" test, or else a query that exists when it gives a row.
        /// </summary>
        public bool CheckeExists(string strSql, SugarParameter[] pars = null)
        {
            var m = Regex.Match(strSql ?? "", @"OBJECT_ID\s*\(\s*'([^']+)'", RegexOptions.IgnoreCase);
            string name = m.Success ? m.Groups[1].Value : Regex.IsMatch((strSql ?? "").Trim(), @"^[\w\.]+$") ? strSql.Trim() : null;
            if (name != null)
            {
                string sql = "select count(1) from sqlite_master where name=@name";
                return Convert.ToInt32(Db.Ado.GetScalar(sql, new SugarParameter("@name", name))) > 0;
            }
            return Db.Ado.GetDataTable(strSql, pars).Rows.Count > 0;
        }
        #endregion

        #region 内部
        private string Quote(string name)
        {
            return "[" + name + "]";
        }

        /// <summary>"where"/"and"/"or" in front is dropped; an empty clause means all rows.</summary>
        private static string NormalizeWhere(string strWhere)
        {
            if (strWhere == null) return null;
            string where = Regex.Replace(strWhere.Trim(), @"^(where|and|or)\b", "", RegexOptions.IgnoreCase).Trim();
            return where.Length == 0 ? null : where;
        }

        private string Select(string where, string orderBy, int? top)
        {
            string sql = "SELECT * FROM " + Quote(s_map.TableName);
            if (where != null) sql += " WHERE " + where;
            if (!string.IsNullOrWhiteSpace(orderBy)) sql += " ORDER BY " + orderBy;
            if (top.HasValue) sql += " LIMIT " + top.Value;
            return sql;
        }

        private string KeyWhere(TEntity entity, List<SugarParameter> pars)
        {
            var keys = s_map.Keys;
            if (keys.Count == 0) throw new InvalidOperationException(s_map.TableName + " has no primary key");
            return string.Join(" AND ", keys.Select(k =>
            {
                pars.Add(new SugarParameter("@k_" + k.Name, EntityMap.ToDb(k.Property.GetValue(entity, null))));
                return Quote(k.Name) + " = @k_" + k.Name;
            }));
        }

        private string InsertSql(TEntity entity, out SugarParameter[] pars)
        {
            var columns = s_map.Columns.Where(c => !c.IsIdentity).ToList();
            pars = columns.Select(c => new SugarParameter("@" + c.Name, EntityMap.ToDb(c.Property.GetValue(entity, null)))).ToArray();
            return "INSERT INTO " + Quote(s_map.TableName) + " (" + string.Join(", ", columns.Select(c => Quote(c.Name))) + ") VALUES (" + string.Join(", ", columns.Select(c => "@" + c.Name)) + ")";
        }

        private List<TEntity> Read(string sql, SugarParameter[] pars)
        {
            var list = new List<TEntity>();
            foreach (DataRow dr in Db.Ado.GetDataTable(sql, pars).Rows)
            {
                var entity = new TEntity();
                foreach (var c in s_map.Columns)
                {
                    if (dr.Table.Columns.Contains(c.Name))
                        c.Property.SetValue(entity, EntityMap.ToProperty(dr[c.Name], c.Property.PropertyType), null);
                }
                list.Add(entity);
            }
            return list;
        }
        #endregion
    }
}
