/*
 * Widens scope_container_type in biz_rcy_freight_rcy_scope to TEXT and recreates two MyISAM
 * tables, biz_rcy_freight_rcy_scope_cz_bj and biz_rcy_cls_commission_cycle. Every statement is
 * skipped when CheckeExists reports true for biz_rcy_freight_rcy_scope_cz_bj, so
 * biz_rcy_cls_commission_cycle is never checked on its own.
 */
using System.Collections;

namespace WELVOLIN.DBUpdater
{
    public class V20190826_1 : UpgradeHelper
    {
        /// <summary>
        /// 升级数据表
        /// </summary>
        /// <returns></returns>
        public override ArrayList UpgradeTable()
        {
            ArrayList sqlList = new ArrayList();


            if (CheckeExists("biz_rcy_freight_rcy_scope_cz_bj"))
                return sqlList;

            // Modifying the column changes its type in place and keeps every stored value.
            sqlList.Add("ALTER TABLE biz_rcy_freight_rcy_scope MODIFY scope_container_type TEXT NOT NULL COMMENT '箱型类型';");


            // Each DROP IF EXISTS before its CREATE discards any rows an earlier copy of the table
            // held, so running these statements again empties both tables.
            sqlList.Add("DROP TABLE IF EXISTS biz_rcy_freight_rcy_scope_cz_bj;");
            sqlList.Add(@"CREATE TABLE IF NOT EXISTS biz_rcy_freight_rcy_scope_cz_bj(
`ID` INT(11) NOT NULL AUTO_INCREMENT COMMENT '主键',
`scope_id` INT(11) NOT NULL COMMENT '范围ID',
`cz` VARCHAR(50)NOT NULL COMMENT '车种',
`bj` VARCHAR(50)NOT NULL COMMENT '保温/干式',
PRIMARY KEY (`ID`))
ENGINE = MyISAM
DEFAULT CHARACTER SET = utf8
COMMENT = '车种 保温干式 表';");

            sqlList.Add("DROP TABLE IF EXISTS biz_rcy_cls_commission_cycle");
            sqlList.Add(@"CREATE TABLE IF NOT EXISTS biz_rcy_cls_commission_cycle (
  ID INT(11) NOT NULL AUTO_INCREMENT,
  ts_cycle_id INT(11) NOT NULL COMMENT '提成设置ID',
  cycle_id INT(11) NOT NULL COMMENT '周期计划ID',
  cycle_sc INT(11) NOT NULL COMMENT '上次统计跟单存箱',
  cycle_tc INT(11) NOT NULL COMMENT '上次统计跟单提箱',
  cycle_tal INT(11) NOT NULL COMMENT '上次统计跟单重提',
  PRIMARY KEY (ID))
ENGINE = MyISAM
DEFAULT CHARACTER SET = utf8
COMMENT = '提成计算周期';");

 
            return sqlList;
        }
    }
}
