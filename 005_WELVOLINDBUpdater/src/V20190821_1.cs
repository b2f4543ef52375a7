/*
 * Recreates biz_rcy_sf_register_service_free_zj, which holds free-storage days for each box type
 * of a business registration, unless CheckeExists reports true for that table name.
 */
using System.Collections;

namespace WELVOLIN.DBUpdater
{
    public class V20190821_1 : UpgradeHelper
    {
        /// <summary>
        /// 升级数据表
        /// </summary>
        /// <returns></returns>
        public override ArrayList UpgradeTable()
        {
            ArrayList sqlList = new ArrayList();


            if (CheckeExists("biz_rcy_sf_register_service_free_zj"))
                return sqlList;

            // Dropping first means the CREATE below always builds this definition, and any rows an
            // earlier copy held are lost.
            sqlList.Add("DROP TABLE IF EXISTS biz_rcy_sf_register_service_free_zj;");
            sqlList.Add(@"CREATE TABLE IF NOT EXISTS biz_rcy_sf_register_service_free_zj(
`ID` INT(11) NOT NULL AUTO_INCREMENT COMMENT '主键',
`reg_service_id` INT(11) NOT NULL COMMENT '业务登记ID',
`zj` VARCHAR(50) NOT NULL COMMENT '箱型箱种 如40尺 木.',
`free_days` INT(11) NOT NULL COMMENT '免堆天数',
PRIMARY KEY (`ID`))
ENGINE = MyISAM
DEFAULT CHARACTER SET = utf8
COMMENT = '箱型箱种 免堆天数表';");



            return sqlList;
        }
    }
}
