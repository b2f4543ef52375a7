/*
 * Adds fwfw_zj and fwfw_zj_jg to biz_rcy_sf_register_settings and three columns to
 * biz_rcy_sf_register_service, and retypes and remaps fwfw_where only when a second check passes.
 * An empty list comes back when CheckeExists reports true for
 * biz_rcy_sf_register_settings_fwfw_zj.
 */
using System.Collections;

namespace WELVOLIN.DBUpdater
{
    public class V20190704_1 : UpgradeHelper
    {
        /// <summary>
        /// 升级数据表
        /// </summary>
        /// <returns></returns>
        public override ArrayList UpgradeTable()
        {
            ArrayList sqlList = new ArrayList();


            if (CheckeExists("biz_rcy_sf_register_settings_fwfw_zj"))
                return sqlList;

            sqlList.Add("ALTER TABLE biz_rcy_sf_register_settings ADD fwfw_zj TEXT NOT NULL COMMENT '服务方式 多选,逗号分隔ID';");
            sqlList.Add("ALTER TABLE biz_rcy_sf_register_settings ADD fwfw_zj_jg DECIMAL(18,2) NOT NULL COMMENT '货物增加金额';");


            if(CheckeExists("biz_rcy_sf_register_service_fwfw_where"))
            {
                // Despite the indentation, both this CHANGE and the UPDATE below sit inside the if
                // block, so the remap only runs together with the retype. For example, 0 becomes
                // 1, 1 becomes 2, 3 becomes 1, and a negative value stays as it is.
                sqlList.Add("ALTER TABLE biz_rcy_sf_register_service CHANGE fwfw_where fwfw_where INT NOT NULL COMMENT '费用结算 1 回公司 2 堆场';");


            // This single update remaps every row from its original value, so no mapping
            // acts on the result of another.
            sqlList.Add("UPDATE biz_rcy_sf_register_service SET fwfw_where = CASE WHEN fwfw_where = 0 THEN 1 WHEN fwfw_where = 1 THEN 2 WHEN fwfw_where > 1 THEN 1 ELSE fwfw_where END");
        }
            sqlList.Add("ALTER TABLE biz_rcy_sf_register_service ADD fwfw_zj TEXT NOT NULL COMMENT '服务方式 多选,逗号分隔ID';");
            sqlList.Add("ALTER TABLE biz_rcy_sf_register_service ADD jfle TEXT NOT NULL COMMENT '扣除积分';");
            sqlList.Add("ALTER TABLE biz_rcy_sf_register_service ADD fwfw_zj_jg DECIMAL(18,2) NOT NULL COMMENT '整箱增加金额'");

          


            return sqlList;
        }
    }
}
