/*
 * Adds the T_Demand_Application table as an upgrade step, read by FileVersionNumber as 201906271;
 * only the table stage is overridden.
 */
using System.Collections;
using WELVOLIN.Models;
using WELVOLIN.Bll;
using SqlSugar;


namespace WELVOLIN.DBUpdater
{
    /// <summary>
    /// 20190627_1升级方案方法
    /// </summary>
    public class V20190627_1 : UpgradeHelper
    {
        /// <summary>
        /// 升级数据表方法
        /// </summary>
        /// <returns></returns>
        public override ArrayList UpgradeTable()
        {
            ArrayList al = new ArrayList();
            // A found table yields an empty list, so ExecUpgrade skips the stage; unlike
            // V20190625_1, no DROP precedes the CREATE.
            if (CheckeExists("table_T_Demand_Application"))
            {
                return al;
            }
            #region 需求计划表T_Demand_Application
            // The column fragments are joined with no line breaks, so a -- comment inside would
            // hide everything after it; each fragment ends with its own comma. f_state is int and
            // defaults to 180001 when an insert omits it, and the sign-off state columns are int
            // rather than varchar.
            al.Add("create table T_Demand_Application(" +
            "f_id int NOT NULL identity(10000,1)," +
            "f_source_number varchar(30)," +
            "f_dept_id int," +
            "f_dept_name varchar(400)," +
            "f_recorder_id int," +
            "f_recorder_name varchar(40)," +
            "f_applicant_id int," +
            "f_applicant_name varchar(40)," +
            "f_record_date datetime," +
            "f_state int not null default 180001," +
            
             "f_cgren_name varchar(40)," +
             "f_cgren_id int," +
             "f_cgren_date datetime," +
             "f_cgren_state int ," +
             "f_cgren_view varchar(100)," +
              
             "f_cwren_name varchar(40)," +
             "f_cwren_id int," +
             "f_cwren_date datetime," +
             "f_cwren_state int ," +
             "f_cwren_view varchar(100)," +

             "f_zjx_name varchar(40)," +
             "f_zjx_id int," +
             "f_zjx_date datetime," +
             "f_zjx_state int ," +
             "f_zjx_view varchar(100)," +

             "f_zjl_name varchar(40)," +
             "f_zjl_id int," +
             "f_zjl_date datetime," +
             "f_zjl_state int ," +
             "f_zjl_view varchar(100)," +
            
            ")");
            #endregion

            return al;
        }

        public V20190627_1()
        {
        }
    }
}
