using System.Collections;
using System.Collections.Generic;
using WELVOLIN.Utils;
using WELVOLIN.Models;

namespace WELVOLIN.DBUpdater
{
    public class V20190708_1 : UpgradeHelper
    {
        public override ArrayList UpgradeTable()
        {
            ArrayList list = new ArrayList();
            object tableName = "XUSER_PAY_MERCHANT";
            List<string> newFields = null;
            if (CheckeExists(tableName.ToString()))
            {
                newFields = new List<string>();
                AddField(newFields, tableName, "AMOUNT_COLLECT", "decimal COMMENT '临时： 代收金额'");
                AddField(newFields, tableName, "AMOUNT_CHARGE", "decimal COMMENT '收取： 扣费金额'");
                AddField(newFields, tableName, "AMOUNT_BALANCE", "decimal COMMENT '结余： 用户账户余额'");
            }
            else
            {
                newFields = new List<string> {
                "COL_ID varchar(32) NOT NULL COMMENT '主键' " ,
                "COL_PRODUCTGUID varchar(32) COMMENT '产品线ID'" ,
                "COL_USER_ID varchar(64) COMMENT '用户ID'" ,
                "COL_USER_MEDIA varchar(4) COMMENT '介质类型'" ,
                "COL_USER_NAME varchar(200) COMMENT '用户名称'" ,
                "COL_NAME varchar(512) COMMENT '账户名称'" ,
                "COL_STATUS varchar(2) COMMENT '账户状态：1-正常；2-冻结'" ,
                "COL_SORT int COMMENT '排序号'" ,
                "COL_CREATER varchar(32) COMMENT '创建人ID'" ,
                "COL_CREATERNAME varchar(64) COMMENT '创建人昵称'" ,
                "COL_MODIFIER varchar(32) COMMENT '修改人ID'" ,
                "COL_MODIFIERNAME varchar(64) COMMENT '修改人昵称'" ,
                "COL_CREATETIME datetime COMMENT '创建时间'" ,
                "COL_MODIFYTIME datetime COMMENT '修改时间'" ,
                "COL_FUNCGUID varchar(64) COMMENT '业务功能唯一标识(和具体业务相关)'" ,
                "COL_ORGGUID varchar(64) COMMENT '拥有者机构编码'" ,
                "COL_OWNERGUID varchar(64) COMMENT '拥有者ID'" ,
                "COL_OWNERNAME varchar(200) COMMENT '拥有者昵称'"
                ,"AMOUNT_COLLECT decimal COMMENT '临时： 代收金额'"
                ,"AMOUNT_CHARGE decimal COMMENT '收取： 扣费金额'"
                ,"AMOUNT_BALANCE decimal COMMENT '结余： 用户账户余额'"
                ,"PRIMARY KEY (COL_ID)"
                };

                DbUtil.CreateNewTable(tableName.ToString(), newFields);
            }

            return list;
        }
    }
}
