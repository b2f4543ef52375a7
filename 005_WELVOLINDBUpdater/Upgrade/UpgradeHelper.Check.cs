using System.Collections.Generic;
using WELVOLIN.Bll;

namespace WELVOLIN.DBUpdater
{
    /// <summary>
    /// What the steps and the start-up check (Common.UpgradeSql) call. The database keeps the
    /// step it is at in WELVOLIN_Sys_Parameter 'Sql_Upgradesqlversion'; a database created from
    /// Dal/Schema.sql is at the newest step.
    /// </summary>
    [SQLVersion("")]
    public partial class UpgradeHelper
    {
        /// <summary>Whether the database already holds this step.</summary>
        public bool HasUpgrade()
        {
            var para = new Sys_ParameterBll().SelectEntity("Sql_Upgradesqlversion");
            long lngDb, lngStep;
            return para != null && long.TryParse(para.ParaValue, out lngDb) && long.TryParse(FileVersionNumber, out lngStep) && lngDb >= lngStep;
        }

        /// <summary>Adds the column to the table unless it has it; the added column is put in newFields.</summary>
        protected void AddField(List<string> newFields, object tableName, string fieldName, string fieldDefine)
        {
            var dt = m_bll.m_dalBase.QueryTable("select * from " + tableName + " where 1=0");
            if (dt.Columns.Contains(fieldName))
            {
                return;
            }
            string field = fieldName + " " + fieldDefine;
            m_bll.ExecuteBySql("ALTER TABLE " + tableName + " ADD " + field);
            newFields.Add(field);
        }
    }
}
