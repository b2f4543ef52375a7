using System.Collections;
using System.Collections.Generic;
using WELVOLIN.Utils;
using WELVOLIN.Models;

namespace WELVOLIN.DBUpdater
{
    public class V20190621_1 : UpgradeHelper
    {
        public override ArrayList UpgradeTable()
        {
            ArrayList list = new ArrayList();
            object tableName = "WELVOLIN_PRLV_ACTIVEMENU";
            List<string> newFields = null;
            if (CheckeExists(tableName.ToString()))
            {
                newFields = new List<string>();
                AddField(newFields, tableName, "COL_URL", "varchar(64) COMMENT '链接地址'");
            }
            else
            {
                newFields = new List<string> {
                "COL_ID varchar(32) NOT NULL COMMENT '主键' " ,
                "COL_NAME varchar(255) COMMENT '名称'" ,
                "COL_CREATER varchar(32) COMMENT '创建人ID'" ,
                "COL_CREATERNAME varchar(64) COMMENT '创建人昵称'" ,
                "COL_MODIFIER varchar(32) COMMENT '创建人昵称'" ,
                "COL_MODIFIERNAME varchar(64) COMMENT '创建人昵称'" ,
                "COL_CREATETIME datetime COMMENT '创建时间'" ,
                "COL_MODIFYTIME datetime COMMENT '修改时间'" ,
                "COL_FUNCGUID varchar(64) COMMENT '功能编码(对应控制器类型)'" ,
                "COL_ORGGUID varchar(64) COMMENT '机构编码'" ,
                "COL_OWNERGUID varchar(32) COMMENT '拥有者ID'" ,
                "COL_OWNERNAME varchar(64) COMMENT '拥有者名称'"
                ,"COL_URL varchar(64) COMMENT '链接地址'"
                ,"PRIMARY KEY (COL_ID)"
                };

                DbUtil.CreateNewTable(tableName.ToString(), newFields);
            }

            return list;
        }
    }
}
