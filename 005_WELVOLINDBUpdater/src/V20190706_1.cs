/*
 * Adds uid and pwd to biz_rcy_reg_employee and uid to biz_rcy_sf_employee, skipping all three when
 * CheckeExists reports true for biz_rcy_sf_employee_uid.
 */
using System.Collections;

namespace WELVOLIN.DBUpdater
{
    public class V20190706_1 : UpgradeHelper
    {
        /// <summary>
        /// 升级数据表
        /// </summary>
        /// <returns></returns>
        public override ArrayList UpgradeTable()
        {
            ArrayList sqlList = new ArrayList();


            if (CheckeExists("biz_rcy_sf_employee_uid"))
                return sqlList;


            // DEFAULT '' gives rows that already exist a value for these NOT NULL columns, and
            // pwd's AFTER uid needs this statement to run first.
            sqlList.Add("ALTER TABLE biz_rcy_reg_employee ADD uid VARCHAR(50) DEFAULT '' NOT NULL COMMENT '用户名' AFTER jf;");
            sqlList.Add("ALTER TABLE biz_rcy_reg_employee ADD pwd VARCHAR(50) DEFAULT '' NOT NULL COMMENT '用户密码' AFTER uid;");
            sqlList.Add("ALTER TABLE biz_rcy_sf_employee ADD uid VARCHAR(50) DEFAULT '' NOT NULL COMMENT '用户名';");
            
            
        
            return sqlList;
        }
    }
}
