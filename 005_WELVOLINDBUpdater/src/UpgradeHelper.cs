/*
 * Runs one database schema upgrade step and then records the new version. Subclasses override any
 * of the six virtual methods to return lists of SQL strings. ExecUpgrade calls them in a fixed
 * order (create tables, alter tables, views, procedures, triggers, data), sends each non-empty
 * list to m_bll as one call, and stops at the first call that fails. Only when every stage
 * succeeds does it write the version into WELVOLIN_DataDictionary. CreateDBObject and CheckeExists
 * help subclasses build those lists, and CreateDBObject drops a view, procedure, trigger or
 * function before recreating it.
 */
using System;
using System.Collections;
using System.Linq;
using WELVOLIN.Models;
using WELVOLIN.Bll;
using SqlSugar;

namespace WELVOLIN.DBUpdater
{
    /// <summary>
    /// 大库数据库升级类库
    /// </summary>
    public partial class UpgradeHelper
    {
        /// <summary>
        /// Single executor shared by ExecUpgrade, CheckeExists and CreateDBObject; each helper
        /// instance gets its own, created by the field initializer before any constructor body
        /// runs.
        /// </summary>
        protected BaseBll<WELVOLIN_Goods> m_bll = new BaseBll<WELVOLIN_Goods>();

        /// <summary>
        /// 获取数据库升级文件名中的版本号
        /// </summary>
        public string FileVersionNumber
        {
            get
            {
                // Derived from the runtime subclass name, not from this class: for V20190625_1,
                // removing 'V' gives "20190625_1" and removing '_' gives "201906251". Every V and
                // underscore anywhere in the name is removed.
                return this.GetType().Name.Replace("V", "").Replace("_", "");
            }
        }

        /// <summary>
        /// 虚拟的升级数据方法
        /// </summary>
        /// <returns></returns>
        public virtual ArrayList UpgradeData()
        {
            // Returning null, as each default here does, tells ExecUpgrade to skip that stage, so
            // a subclass overrides only the stages it needs.
            return null;
        }

        /// <summary>
        /// 虚拟的创建数据表方法
        /// </summary>
        /// <returns></returns>
        public virtual ArrayList CreateTable()
        {
            return null;
        }

        /// <summary>
        /// 虚拟的升级数据表方法
        /// </summary>
        /// <returns></returns>
        public virtual ArrayList UpgradeTable()
        {
            return null;
        }

        /// <summary>
        ///  虚拟的升级数据视图方法
        /// </summary>
        /// <returns></returns>
        public virtual ArrayList UpgradeView()
        {
            return null;
        }

        /// <summary>
        ///  虚拟的升级数储过程方法
        /// </summary>
        /// <returns></returns>
        public virtual ArrayList UpgradeProcedure()
        {
            return null;
        }

        /// <summary>
        ///  虚拟的升级数据触发器方法
        /// </summary>
        /// <returns></returns>
        public virtual ArrayList UpgradeTrigger()
        {
            return null;
        }

        /// <summary>
        /// 执行升级
        /// </summary>
        /// <param name="version">版本</param>
        /// <returns>是否升级成功</returns>
        public bool ExecUpgrade(string version)
        {
            bool blnIsUpgrad = false;
            ArrayList array = new ArrayList();

            //添加创建数据表
            ArrayList arrcreate = CreateTable();
            // A null list and an empty list are both skipped; only a list with at least one
            // statement reaches the database.
            if (null != arrcreate)
            {
                //创建数据库表
                if (arrcreate.Count > 0)
                {
                    // The list is copied to a string[] (an element that is not a string makes
                    // ToArray throw InvalidCastException) and run in one call; a false result
                    // aborts before any later stage and before the version is written.
                    if (m_bll.ExecuteBySql((String[])arrcreate.ToArray(typeof(String)), null) == false)
                    {
                        return false;
                    }
                }
            }

            //添加升级数据表
            ArrayList arrtable = UpgradeTable();
            if (null != arrtable)
            {
                //升级数据库表
                if (arrtable.Count > 0)
                {
                    if (m_bll.ExecuteBySql((String[])arrtable.ToArray(typeof(String)), null) == false)
                    {
                        return false;
                    }
                }
            }

            //添加升级数据视图
            ArrayList arrview = UpgradeView();
            if (null != arrview)
            {
                //创建或升级数据库视图
                if (arrview.Count > 0)
                {
                    if (m_bll.ExecuteBySql((String[])arrview.ToArray(typeof(String)), null) == false)
                    {
                        return false;
                    }
                }
            }

            //添加升级数据存储过程
            ArrayList arrProcedure = UpgradeProcedure();
            if (null != arrProcedure)
            {
                //创建或升级存储过程
                if (arrProcedure.Count > 0)
                {
                    if (m_bll.ExecuteBySql((String[])arrProcedure.ToArray(typeof(String)), null) == false)
                    {
                        return false;
                    }
                }
            }

            //添加升级数据触发器
            ArrayList arrTrigger = UpgradeTrigger();
            if (null != arrTrigger)
            {
                //创建或升级触发器
                if (arrTrigger.Count > 0)
                {
                    if (m_bll.ExecuteBySql((String[])arrTrigger.ToArray(typeof(String)), null) == false)
                    {
                        return false;
                    }
                }
            }

            //添加升级数据
            ArrayList arrData = UpgradeData();
            if (null != arrData)
            {
                //升级数据
                if (arrData.Count > 0)
                {
                    if (m_bll.ExecuteBySql((String[])arrData.ToArray(typeof(String)), null) == false)
                    {
                        return false;
                    }
                }
            }

            //更新数据库版本号
            array.Add(@"update WELVOLIN_DataDictionary set DictionValue=@DictionValue where DictionKey='ProDataBaseVersion' ");
            blnIsUpgrad = m_bll.ExecuteBySql((String[])array.ToArray(typeof(String)), new SugarParameter[] { new SugarParameter("@DictionValue", version) });

            // The result is that of the version update alone; batches already run are not undone
            // here if it fails.
            return blnIsUpgrad;
        }

        /// <summary>
        /// 检查表或视图或存储过程是否存在
        /// </summary>
        /// <param name="strSql">名称</param>
        /// <returns>true or false</returns>
        public bool CheckeExists(string strSql)
        {
            // Hands strSql unchanged to m_bll with no parameters and returns its answer.
            return m_bll.CheckeExists(strSql, null);
        }

        /// <summary>
        /// 生成创建数据库对象的SQL语句
        /// </summary>
        /// <param name="strSqlstr">SQL语句</param>
        /// <param name="strObjName">数据库对象名称</param>
        /// <param name="ObjType">数据库对象类型</param>
        /// <returns></returns>
        public ArrayList CreateDBObject(string strSqlstr, string strObjName, DBObjType ObjType)
        {
            ArrayList arrAllSql = new ArrayList();
            // An empty or null script gives null, which ExecUpgrade treats as nothing to run.
            if (string.IsNullOrEmpty(strSqlstr))
            {
                return null;
            }

            switch (ObjType)
            {
                case DBObjType.TABLE:
                    // For a table already present the whole result is null, so an existing table
                    // is never dropped or rebuilt; otherwise the list holds only the CREATE
                    // script.
                    if (CheckeExists("if OBJECT_ID('" + strObjName + "') is not null"))//判断数据表是否存在
                    {
                        return null;
                    }
                    break;
                case DBObjType.VIEW:
                    // Views, procedures, triggers and functions are dropped and then recreated
                    // from the full script. The drop must come first because the script is a plain
                    // CREATE. The drop only runs when the object already exists.
                    arrAllSql.Add("DROP VIEW IF EXISTS " + strObjName);
                    break;
                case DBObjType.PROCEDURE:
                    arrAllSql.Add("DROP PROCEDURE IF EXISTS " + strObjName);
                    break;
                case DBObjType.TRIGGER:
                    arrAllSql.Add("DROP TRIGGER IF EXISTS " + strObjName);
                    break;
                case DBObjType.FUNCTION:
                    arrAllSql.Add("DROP FUNCTION IF EXISTS " + strObjName);
                    break;
                default:
                    // Any other object type yields null rather than a script with no drop.
                    return null;
            }

            // Example: VIEW named v_a gives ["DROP VIEW IF EXISTS v_a", script], run in that order
            // by ExecUpgrade.
            arrAllSql.Add(strSqlstr);

            return arrAllSql;
        }
    }

}
