/*
 * Adds a mobile column to biz_rcy_sf_register_settings, but returns an empty list instead when
 * CheckeExists reports true for biz_rcy_sf_register_settings_mobile.
 */
using System.Collections;

namespace WELVOLIN.DBUpdater
{
    public class V20190703_1 : UpgradeHelper
    {
        /// <summary>
        /// 升级数据表
        /// </summary>
        /// <returns></returns>
        public override ArrayList UpgradeTable()
        {
            ArrayList sqlList = new ArrayList();


            if (CheckeExists("biz_rcy_sf_register_settings_mobile"))
                return sqlList;



            sqlList.Add("ALTER TABLE biz_rcy_sf_register_settings ADD mobile VARCHAR(15) NOT NULL COMMENT '跟单手机号';"); 
        


          


            return sqlList;
        }
    }
}
