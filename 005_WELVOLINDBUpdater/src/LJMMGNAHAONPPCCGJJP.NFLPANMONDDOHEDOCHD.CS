using System.Collections;
using System.Collections.Generic;
using WELVOLIN.Utils;
using WELVOLIN.Models;

namespace WELVOLIN.DBUpdater
{
    public class V20190712_1 : UpgradeHelper
    {
        public override ArrayList UpgradeTable()
        {
            ArrayList list = new ArrayList();
            object tableName = "WELVOLIN_PRIV_ACTIVEROLE";
            List<string> newFields = null;
            if (CheckeExists(tableName.ToString()))
            {
                newFields = new List<string>();
                AddField(newFields, tableName, "COL_SERVICEPAY", "int COMMENT '服务商结算类型(0-现金&安心；1-现金；2-安心)'");
            }
            else
            {
                newFields = new List<string> {
                "COL_ID varchar(32) NOT NULL COMMENT '主键' " ,
                "COL_NAME varchar(255) COMMENT '名称'" ,
                "COL_MEMO varchar(2000) COMMENT '备注'" ,
                "COL_CREATER varchar(32) COMMENT '创建人ID'" ,
                "COL_CREATERNAME varchar(64) COMMENT '创建人昵称'" ,
                "COL_MODIFIER varchar(32) COMMENT '修改人ID'" ,
                "COL_MODIFIERNAME varchar(64) COMMENT '修改人昵称'" ,
                "COL_CREATETIME datetime COMMENT '创建时间'" ,
                "COL_MODIFYTIME datetime COMMENT '修改时间'" ,
                "COL_FUNCGUID varchar(64) COMMENT '业务功能唯一标识(和具体业务相关)'" ,
                "COL_ORGGUID varchar(64) COMMENT '拥有者机构编码'" ,
                "COL_OWNERGUID varchar(64) COMMENT '拥有者ID'" ,
                "COL_OWNERNAME varchar(200) COMMENT '拥有者昵称'" ,
                "COL_SORT int COMMENT '排序号'"
                ,"COL_SERVICEPAY int COMMENT '服务商结算类型(0-现金&安心；1-现金；2-安心)'"
                ,"PRIMARY KEY (COL_ID)"
                };
                DbUtil.CreateNewTable(tableName.ToString(), newFields);
            }


            return list;
        }
    }
}
