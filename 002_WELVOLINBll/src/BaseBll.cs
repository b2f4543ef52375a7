/*
 * Wraps a generic data-access object in business-layer methods that query, insert, update and
 * delete one entity type, and that run raw SQL. Each data method follows the same pattern: when
 * m_blnUseTran is set it opens a transaction on m_dalBase, makes one DAL call, commits on success
 * and rolls back on an exception or a failed result. Most methods return an ExcuteResultMsg built
 * by ExcuteMessage instead of throwing. SelectByWhereRetModel, InsertReturnIdentity, GetDBTime and
 * the raw-SQL methods rethrow after rollback. SelectEntity and SelectEntityByWhere return null on
 * failure. Each call begins and ends its own transaction, so separate calls on one instance are
 * never grouped into a single unit of work.
 */
using WELVOLIN.Dal;
using WELVOLIN.Utils;
using SqlSugar;
using System;
using System.Collections.Generic;
using System.Linq;

namespace WELVOLIN.Bll
{
    /// <summary>
    /// TEntity must be a class with a public parameterless constructor, and the same type argument
    /// is passed to the BaseDal created in the constructor.
    /// </summary>
    public class BaseBll<TEntity> where TEntity : class, new()
    {
        #region 公共变量
        //是否使用事务
        public bool m_blnUseTran;

        //数据库访问对象
        public BaseDal<TEntity> m_dalBase;
        #endregion

        /// <summary>
        /// Chains to the bool constructor with true, so transactional mode is the default.
        /// </summary>
        public BaseBll() : this(true)
        {
        }

        public BaseBll(bool blnUseTran)
        {
            m_blnUseTran = blnUseTran;
            // Each BLL instance creates its own DAL, so transaction state lives in that DAL and is
            // not shared with other BLL instances.
            m_dalBase = new BaseDal<TEntity>();
        }

        #region 数据查询相关方法
        /// <summary>
        /// Returns the matching row count as Data. On an exception the transaction is rolled back
        /// and Data is -1, so -1 marks a failure rather than a real count.
        /// </summary>
        public ExcuteResultMsg<int> SelectCount(string strWhere)
        {
            try
            {
                if (m_blnUseTran)
                {
                    m_dalBase.BeginTran();
                }
                int Rcount = m_dalBase.SelectCount(strWhere);

                if (m_blnUseTran)
                {
                    m_dalBase.CommitTran();
                }

                return ExcuteMessage.Sucess<int>(Rcount, "");
            }
            catch (Exception ex)
            {
                if (m_blnUseTran)
                {
                    m_dalBase.RollbackTran();
                }
                return ExcuteMessage.ErrorOfException<int>(ex, -1);
            }
        }

        /// <summary>
        /// 查询表格行数据
        /// </summary>
        /// <param name="strSqlwhere"></param>
        /// <returns></returns>
        public virtual ExcuteResultMsg<List<TEntity>> Search(string strSqlwhere, string strOrderBy = null, int? intTop = null)
        {
            try
            {
                if (m_blnUseTran)
                {
                    m_dalBase.BeginTran();
                }
                // The DAL takes the where clause, then null, then the top limit, then the
                // order-by, which is not the order of this method's own parameters.
                List<TEntity> RResult = m_dalBase.QueryList(strSqlwhere, null, intTop, strOrderBy);
                if (m_blnUseTran)
                {
                    m_dalBase.CommitTran();
                }
                return ExcuteMessage.Sucess<List<TEntity>>(RResult, "");
            }
            catch (Exception ex)
            {
                if (m_blnUseTran)
                {
                    m_dalBase.RollbackTran();
                }
                // On failure Data is null, so callers must check the result status before using
                // the list.
                return ExcuteMessage.ErrorOfException<List<TEntity>>(ex, null);
            }
        }
        public virtual ExcuteResultMsg<TEntity> Select(string strID)
        {
            try
            {
                if (m_blnUseTran)
                {
                    m_dalBase.BeginTran();
                }
                // The lookup is by the ID string, and the entity comes back wrapped in a success
                // result.
                TEntity Rentity = m_dalBase.QueryByID(strID);
                if (m_blnUseTran)
                {
                    m_dalBase.CommitTran();
                }
                return ExcuteMessage.Sucess<TEntity>(Rentity, "");
            }
            catch (Exception ex)
            {
                if (m_blnUseTran)
                {
                    m_dalBase.RollbackTran();
                }
                return ExcuteMessage.ErrorOfException<TEntity>(ex, null);
            }
        }
        /// <summary>
        /// Does the same lookup as Select but returns the bare entity. An exception is rolled back
        /// and swallowed, and the caller gets null with no error detail.
        /// </summary>
        public virtual TEntity SelectEntity(string strID)
        {
            try
            {
                if (m_blnUseTran)
                {
                    m_dalBase.BeginTran();
                }
                TEntity Entity = m_dalBase.QueryByID(strID);
                if (m_blnUseTran)
                {
                    m_dalBase.CommitTran();
                }
                return Entity;
            }
            catch (Exception ex)
            {
                if (m_blnUseTran)
                {
                    m_dalBase.RollbackTran();
                }
                return null;
            }
        }
        /// <summary>
        /// Does a where-clause lookup that swallows errors the same way SelectEntity does,
        /// returning null after rollback.
        /// </summary>
        public virtual TEntity SelectEntityByWhere(string strWhere)
        {
            try
            {
                if (m_blnUseTran)
                {
                    m_dalBase.BeginTran();
                }
                TEntity Entity = m_dalBase.QueryEntity(strWhere);
                if (m_blnUseTran)
                {
                    m_dalBase.CommitTran();
                }
                return Entity;
            }
            catch (Exception ex)
            {
                if (m_blnUseTran)
                {
                    m_dalBase.RollbackTran();
                }
                return null;
            }
        }
        /// <summary>
        /// Does the same query as SelectEntityByWhere but wraps the entity in a result and reports
        /// exceptions instead of hiding them.
        /// </summary>
        public virtual ExcuteResultMsg<TEntity> SelectByWhere(string strWhere)
        {
            try
            {
                if (m_blnUseTran)
                {
                    m_dalBase.BeginTran();
                }
                TEntity entity = m_dalBase.QueryEntity(strWhere);
                if (m_blnUseTran)
                {
                    m_dalBase.CommitTran();
                }
                return ExcuteMessage.Sucess<TEntity>(entity, "");
            }
            catch (Exception ex)
            {
                if (m_blnUseTran)
                {
                    m_dalBase.RollbackTran();
                }
                return ExcuteMessage.ErrorOfException<TEntity>(ex, null);
            }
        }
        /// <summary>
        /// Runs the same where-query again, but after rollback it rethrows the error, so the caller
        /// sees the original exception.
        /// </summary>
        public virtual TEntity SelectByWhereRetModel(string strWhere)
        {
            try
            {
                if (m_blnUseTran)
                {
                    m_dalBase.BeginTran();
                }
                TEntity entity = m_dalBase.QueryEntity(strWhere);
                if (m_blnUseTran)
                {
                    m_dalBase.CommitTran();
                }
                return entity;
            }
            catch
            {
                if (m_blnUseTran)
                {
                    m_dalBase.RollbackTran();
                }
                // A bare throw keeps the original stack trace.
                throw;
            }
        }
        #endregion
        #region 数据增、删、改操作
        /// <summary>
        /// 插入指定实体到数据库
        /// </summary>
        /// <param name="entity">待插入的实体数据.</param>
        /// <returns>
        /// 插入操作执行结果
        /// 成功：ExcuteResultMsg:含主键
        /// 失败：false
        /// </returns>
        public virtual ExcuteResultMsg<bool> Insert(TEntity entity)
        {
            try
            {
                if (m_blnUseTran)
                {
                    m_dalBase.BeginTran();
                }
                // A false return from the DAL counts as a save failure: the transaction is rolled
                // back and the FailToSave message is returned.
                if (m_dalBase.Insert(entity))
                {
                    if (m_blnUseTran)
                    {
                        m_dalBase.CommitTran();
                    }
                    return ExcuteMessage.Sucess<bool>(true, "");
                }
                else
                {
                    if (m_blnUseTran)
                    {
                        m_dalBase.RollbackTran();
                    }
                    return ExcuteMessage.Error<bool>(ExcuteMessage.FailToSave, false);
                }
            }
            catch (Exception ex)
            {
                if (m_blnUseTran)
                {
                    m_dalBase.RollbackTran();
                }
                return ExcuteMessage.ErrorOfException<bool>(ex, false);
            }
        }

        /// <summary>
        /// 插入指定数据集到数据库
        /// </summary>
        /// <param name="entity">待插入的数据集.</param>
        /// <returns>
        /// 插入操作执行结果
        /// 成功：ExcuteResultMsg:含主键
        /// 失败：false
        /// </returns>
        public virtual ExcuteResultMsg<bool> InsertLst(List<TEntity> entity)
        {
            try
            {
                if (m_blnUseTran)
                {
                    m_dalBase.BeginTran();
                }
                // The list is converted to an array for the DAL's array insert. With transactions
                // on, the whole batch is committed or rolled back together.
                if (m_dalBase.Insert(entity.ToArray()))
                {
                    if (m_blnUseTran)
                    {
                        m_dalBase.CommitTran();
                    }
                    return ExcuteMessage.Sucess<bool>(true, "");
                }
                else
                {
                    if (m_blnUseTran)
                    {
                        m_dalBase.RollbackTran();
                    }
                    return ExcuteMessage.Error<bool>(ExcuteMessage.FailToSave, false);
                }
            }
            catch (Exception ex)
            {
                if (m_blnUseTran)
                {
                    m_dalBase.RollbackTran();
                }
                return ExcuteMessage.ErrorOfException<bool>(ex, false);
            }
        }

        /// <summary>
        /// 插入指定实体到数据库并返回自增列主键
        /// </summary>
        /// <param name="entity">待插入的实体数据.</param>
        /// <returns>
        /// 插入操作的执行结果（包含操作是否成功及自增ID）
        /// </returns>
        public int InsertReturnIdentity(TEntity entity)
        {
            try
            {
                if (this.m_blnUseTran)
                {
                    m_dalBase.BeginTran();
                }

                // The DAL's return value is handed back unwrapped; errors reach the caller as
                // exceptions after rollback.
                int iSuccess = m_dalBase.InsertReturnIdentity(entity);

                if (this.m_blnUseTran)
                {
                    m_dalBase.CommitTran();
                }

                return iSuccess;
            }
            catch
            {
                if (this.m_blnUseTran)
                {
                    m_dalBase.RollbackTran();
                }
                throw;
            }
        }

        /// <summary>
        /// 更新指定实体到数据库
        /// </summary>
        /// <param name="entity">待更新的实体数据.</param>
        /// <returns>
        /// 更新操作的执行结果
        /// </returns>
        public virtual ExcuteResultMsg<bool> Update(TEntity entity)
        {
            try
            {
                // Uses the runtime type, so properties and methods declared on a derived entity
                // class are found by the reflection below.
                Type entityType = entity.GetType();
                //判断是否存在字典属性，如果是，更新时将字典属性所有内容更新进行保存
                System.Reflection.PropertyInfo prop = entityType.GetProperty("DictPropertyValueChanged");
                // Stays null when the entity has no DictPropertyValueChanged property or its value
                // is not a Dictionary<string, object>.
                Dictionary<string, object> valueChange = null;
                if (prop != null)
                {
                    valueChange = prop.GetValue(entity, null) as Dictionary<string, object>;
                }

                bool IdictPropUpd = false;
                bool getStatus = false;
                //判断如果字典属性变化过（DictPropertyValueChanged有值），如果得字典属性中kv有变化，则处理完执行更新操作
                if (valueChange != null && valueChange.Count > 0)
                {
                    // changedKeys is a List<string>, and its runtime type selects the
                    // JudgeDictPropHasUpdateStatus overload that takes that list.
                    var changedKeys = valueChange.Keys.ToList();
                    //首先判断是否对字典类型属性有修改，如果没有，则走通用更新方式
                    var mothodInfo = entityType.GetMethod("JudgeDictPropHasUpdateStatus", new[] { changedKeys.GetType() });
                    // The entity itself reports whether any changed key touches a dictionary-type
                    // property. True routes the save through UpdateEx.
                    IdictPropUpd = (bool)mothodInfo.Invoke(entity, new object[] { changedKeys });
                }

                // The transaction opens only after the reflection checks, so a failure inside them
                // happens before any transaction exists.
                if (this.m_blnUseTran)
                {
                    m_dalBase.BeginTran();
                }
                if (IdictPropUpd)
                {
                    var getStatuTobj = entityType.GetMethod("GetDictPropertyCurKV", new Type[0]);
                    // GetDictPropertyCurKV supplies the current key/value contents of the
                    // dictionary properties. UpdateEx receives them together with the changed
                    // keys.
                    Dictionary<string, object> newDictValues = (Dictionary<string, object>)getStatuTobj.Invoke(entity, null);
                    getStatus = m_dalBase.UpdateEx(entity, valueChange.Keys.ToList(), newDictValues);
                }
                else
                {//走通用的更新方式
                    // Passes the changed keys as the column list, or null when the entity has no
                    // change dictionary.
                    getStatus = m_dalBase.Update(entity, valueChange == null ? null : valueChange.Keys.ToList(), null);
                }
                // Commits only when the DAL reports success; otherwise the transaction stays open
                // until the rollback further down.
                if (this.m_blnUseTran && getStatus)
                {
                    m_dalBase.CommitTran();
                }
                //及时将修改之后的内容进行处理
                if (prop != null)
                {
                    //调用实例里面清空字典属性的方法clear
                    var objMethodInfo = entity.GetType().GetMethod("DictPropertyClear");
                    // Clearing runs on both success and failure, after any commit and before the
                    // result is returned. An exception thrown earlier skips it, so the entity
                    // keeps its change record.
                    if (objMethodInfo != null)
                    {
                        objMethodInfo.Invoke(entity, null);
                    }
                }

                // A false result skips CommitTran, so the rollback below undoes the open
                // transaction.
                if (getStatus)
                {
                    return ExcuteMessage.Sucess<bool>(true, "");
                }
                else
                {
                    if (this.m_blnUseTran)
                    {
                        m_dalBase.RollbackTran();
                    }
                    // The failure message asks the user to refresh and retry because the data has
                    // changed.
                    return ExcuteMessage.Error<bool>("数据改变，请刷新重试", false);
                }
            }
            catch (Exception ex)
            {
                if (this.m_blnUseTran)
                {
                    m_dalBase.RollbackTran();
                }
                return ExcuteMessage.ErrorOfException<bool>(ex, false);
            }
        }

        /// <summary>
        /// 更新指定数据集到数据库
        /// </summary>
        /// <param name="entity">待更新的数据集.</param>
        /// <returns>
        /// 更新操作的执行结果
        /// </returns>
        public virtual ExcuteResultMsg<bool> UpdateLst(List<TEntity> entity)
        {
            try
            {
                if (m_blnUseTran)
                {
                    m_dalBase.BeginTran();
                }
                // The DAL returns a count here. Zero updated rows counts as a failure and rolls
                // the batch back.
                if (m_dalBase.Update(entity.ToArray()) > 0)
                {
                    if (m_blnUseTran)
                    {
                        m_dalBase.CommitTran();
                    }
                    return ExcuteMessage.Sucess<bool>(true, "");
                }
                else
                {
                    if (m_blnUseTran)
                    {
                        m_dalBase.RollbackTran();
                    }
                    return ExcuteMessage.Error<bool>(ExcuteMessage.FailToSave, false);
                }
            }
            catch (Exception ex)
            {
                if (m_blnUseTran)
                {
                    m_dalBase.RollbackTran();
                }
                return ExcuteMessage.ErrorOfException<bool>(ex, false);
            }
        }

        /// <summary>
        /// 删除数据库指定实体
        /// </summary>
        /// <param name="entity">待删除的实体数据.</param>
        /// <returns>
        /// 删除操作的执行结果
        /// </returns>
        public virtual ExcuteResultMsg<bool> Delete(TEntity entity)
        {
            try
            {
                if (m_blnUseTran)
                {
                    m_dalBase.BeginTran();
                }

                // The DAL's return value is ignored, so success means only that no exception was
                // thrown.
                m_dalBase.Delete(entity);

                if (m_blnUseTran)
                {
                    m_dalBase.CommitTran();
                }

                return ExcuteMessage.Sucess<bool>(true, "");
            }
            catch (Exception ex)
            {
                if (m_blnUseTran)
                {
                    m_dalBase.RollbackTran();
                }
                return ExcuteMessage.ErrorOfException<bool>(ex, false);
            }
        }
        /// <summary>
        /// 删除数据库指定实体
        /// </summary>
        /// <param name="strWhere">待删除条件.</param>
        /// <returns>
        /// 删除操作的执行结果
        /// </returns>
        public virtual ExcuteResultMsg<bool> DeleteByWhere(string strWhere)
        {
            try
            {
                if (m_blnUseTran)
                {
                    m_dalBase.BeginTran();
                }
                // The delete uses the where clause directly. As with Delete, success means only
                // that no exception occurred.
                m_dalBase.Delete(strWhere);
                if (m_blnUseTran)
                {
                    m_dalBase.CommitTran();
                }
                return ExcuteMessage.Sucess<bool>(true, "");
            }
            catch (Exception ex)
            {
                if (m_blnUseTran)
                {
                    m_dalBase.RollbackTran();
                }
                return ExcuteMessage.ErrorOfException<bool>(ex, false);
            }
        }
        #endregion

        //取得当前服务器时间
        public ExcuteResultMsg<DateTime> GetDBTime()
        {
            // Wraps the database server's time in a success result, but unlike the other wrapped
            // methods it rethrows on failure instead of returning an error result.
            try
            {
                if (this.m_blnUseTran)
                {
                    m_dalBase.BeginTran();
                }
                DateTime DBDate = m_dalBase.GetDBTime();

                if (this.m_blnUseTran)
                {
                    m_dalBase.CommitTran();
                }
                return ExcuteMessage.Sucess<DateTime>(DBDate, "");
            }
            catch
            {
                if (this.m_blnUseTran)
                {
                    m_dalBase.RollbackTran();
                }
                throw;
            }
        }

        #region SqlSugar
        //执行后可以做一些处理
        public virtual void OnLogExecuted(string sql, SugarParameter[] pars)
        {
        }
        //要执行的时候，可以做一些处理。
        public virtual void OnLogExecuting(string sql, SugarParameter[] pars)
        {

        }
        //发生错误可以执行一些操作
        public virtual void OnError(Exception ex)
        {

        }
        /// <summary>
        /// By default the statement and its parameters pass through unchanged; an override can
        /// return a rewritten pair.
        /// </summary>
        public virtual KeyValuePair<string, SugarParameter[]> OnExecutingChangeSql(string sql, SugarParameter[] pars)
        {
            return new KeyValuePair<string, SugarParameter[]>(sql, pars);
        }
        public bool ExecuteBySql(string strSql, SugarParameter[] lstParameters = null)
        {
            bool Result = false;
            try
            {
                if (this.m_blnUseTran)
                {
                    m_dalBase.BeginTran();
                }
                // Any non-negative count, zero included, counts as success, so a statement that
                // touches no rows still returns true.
                Result = m_dalBase.ExecuteBySql(strSql, lstParameters) >= 0;
                if (this.m_blnUseTran)
                {
                    m_dalBase.CommitTran();
                }
            }
            catch
            {
                if (this.m_blnUseTran)
                {
                    m_dalBase.RollbackTran();
                }
                throw;
            }
            return Result;
        }

        public bool ExecuteBySql(string[] lstSql, SugarParameter[] lstParameters = null)
        {
            bool Result = false;
            try
            {
                if (this.m_blnUseTran)
                {
                    m_dalBase.BeginTran();
                }
                // All statements run inside the single transaction opened here, and one exception
                // rolls back every one of them.
                Result = m_dalBase.ExecuteBySql(lstSql, lstParameters) >= 0;
                if (this.m_blnUseTran)
                {
                    m_dalBase.CommitTran();
                }
            }
            catch
            {
                if (this.m_blnUseTran)
                {
                    m_dalBase.RollbackTran();
                }
                throw;
            }
            return Result;
        }
        /// <summary>
        /// This has no catch; exceptions reach the caller.
        /// </summary>
        public bool CheckeExists(string strSql, SugarParameter[] lstParameters = null)
        {
            bool Result = false;
            try
            {
                if (this.m_blnUseTran)
                {
                    m_dalBase.BeginTran();
                }
                Result = m_dalBase.CheckeExists(strSql, lstParameters);
                if (this.m_blnUseTran)
                {
                    m_dalBase.CommitTran();
                }
            }
            catch
            {
                // The rollback is followed by a rethrow, so the exception still reaches the
                // caller.
                if (this.m_blnUseTran)
                {
                    m_dalBase.RollbackTran();
                }
                throw;
            }
            return Result;
        }
        public object SelectScalar(string strSql, SugarParameter[] lstParameters = null)
        {
            object Obj = null;
            try
            {
                if (this.m_blnUseTran)
                {
                    m_dalBase.BeginTran();
                }
                // The raw scalar object is returned as-is, so callers must convert it and handle
                // null themselves.
                Obj = m_dalBase.QueryScalar(strSql, lstParameters);
                if (this.m_blnUseTran)
                {
                    m_dalBase.CommitTran();
                }
            }
            catch
            {
                if (this.m_blnUseTran)
                {
                    m_dalBase.RollbackTran();
                }
                throw;
            }
            return Obj;
        }
        #endregion
        public void ResetCache<T>(string strCacheName) where T : class, new()
        {
            if (string.IsNullOrEmpty(strCacheName))
            {
                return;
            }
        }
    }
}
