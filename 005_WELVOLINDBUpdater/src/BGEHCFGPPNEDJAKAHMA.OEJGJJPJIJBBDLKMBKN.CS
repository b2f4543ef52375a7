using System.Collections;
using System.Collections.Generic;
using WELVOLIN.Utils;
using WELVOLIN.Models;

namespace WELVOLIN.DBUpdater
{
    public class V20190712_2 : UpgradeHelper
    {
        public override ArrayList UpgradeTable()
        {
            ArrayList list = new ArrayList();
            object tableName = "BASE_PAY_PARAM";
            List<string> newFields = null;
            if (!CheckeExists(tableName.ToString()))
            {
            newFields = new List<string> {
                "COL_ID varchar(32) NOT NULL COMMENT '主键' " ,
                "COL_MEDIA varchar(8) NOT NULL COMMENT '支付介质(1-支付宝;2-微信)'" ,
                "COL_NAME varchar(1600) NOT NULL COMMENT '主题'" ,
                "COL_VALUE varchar(128) COMMENT '参数'" ,
                "COL_USE varchar(128) COMMENT '用途'" ,
                "COL_MCHID varchar(128) COMMENT '标识'" ,
                "COL_CREATER varchar(32) COMMENT '创建人ID'" ,
                "COL_CREATERNAME varchar(64) COMMENT '创建人昵称'" ,
                "COL_MODIFIER varchar(32) COMMENT '修改人ID'" ,
                "COL_MODIFIERNAME varchar(64) COMMENT '修改人昵称'" ,
                "COL_CREATETIME datetime COMMENT '创建时间'" ,
                "COL_MODIFYTIME datetime COMMENT '修改时间'" ,
                "COL_FUNCGUID varchar(64) COMMENT '业务功能唯一标识(和具体业务相关)'"
                ,"PRIMARY KEY (COL_ID)"
                };
                DbUtil.CreateNewTable(tableName.ToString(), newFields);
            }

            return list;
        }
    }
}
