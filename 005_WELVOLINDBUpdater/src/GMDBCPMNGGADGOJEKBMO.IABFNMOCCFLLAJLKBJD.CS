using System.Collections;
using System.Collections.Generic;
using WELVOLIN.Utils;
using WELVOLIN.Models;

namespace WELVOLIN.DBUpdater
{
    public class V20190717_1 : UpgradeHelper
    {
        public override ArrayList UpgradeTable()
        {
            ArrayList list = new ArrayList();
            object tableName = "WELVOLIN_F_CODES";
            List<string> newFields = null;
            if (CheckeExists(tableName.ToString()))
            {
                newFields = new List<string>();
                AddField(newFields, tableName, "COL_MEDIA", "varchar(32) COMMENT '适用的支付介质(再按商户区分)'");
                AddField(newFields, tableName, "COL_PARENTGUID", "varchar(64) COMMENT '父级编码：方便后续适应多级商户参数配置 '");
            }
            else
            {
                newFields = new List<string> {
                "COL_ID varchar(32) NOT NULL COMMENT '主键' " ,
                "COL_PID varchar(32) COMMENT '父级编码'" ,
                "COL_NAME varchar(512) COMMENT '名称'" ,
                "COL_CODETYPE varchar(32) COMMENT '类型'" ,
                "COL_CODEID varchar(512) COMMENT '对应表ID'" ,
                "COL_CREATER varchar(32) COMMENT '创建人ID'" ,
                "COL_CREATERNAME varchar(64) COMMENT '创建人昵称'" ,
                "COL_MODIFIER varchar(32) COMMENT '创建人昵称'" ,
                "COL_MODIFIERNAME varchar(64) COMMENT '创建人昵称'" ,
                "COL_CREATETIME datetime COMMENT '创建时间'" ,
                "COL_MODIFYTIME datetime COMMENT '修改时间'" ,
                "COL_FUNCGUID varchar(64) COMMENT '业务功能唯一标识(和具体业务相关)'" ,
                "COL_ORGGUID varchar(64) COMMENT '拥有者机构编码'" ,
                "COL_OWNERGUID varchar(64) COMMENT '拥有者ID'" ,
                "COL_OWNERNAME varchar(200) COMMENT '拥有者昵称'"
                ,"COL_MEDIA varchar(32) COMMENT '适用的支付介质(再按商户区分)'"
                ,"COL_PARENTGUID varchar(64) COMMENT '父级编码：方便后续适应多级商户参数配置 '"
                ,"PRIMARY KEY (COL_ID)"
                };

                DbUtil.CreateNewTable(tableName.ToString(), newFields);
            }

            tableName = "WELVOLIN_F_WXPAY_CONFIG";
            newFields = new List<string>();
            AddField(newFields, tableName, "COL_PID", "varchar(32) COMMENT '公众号ID(如果填写父级ID,则仅手机中的小程序支付配置，否则就是用于公众号、小程序授权等使用'");

            return list;
        }
    }
}
