using System.Collections;
using System.Collections.Generic;
using WELVOLIN.Utils;
using WELVOLIN.Models;

namespace WELVOLIN.DBUpdater
{
    public class V20190619_1 : UpgradeHelper
    {
        public override ArrayList UpgradeTable()
        {
            ArrayList list = new ArrayList();
            object tableName = "BASE_SYSENTPARAMS";
            List<string> newFields = null;
            if (CheckeExists(tableName.ToString()))
            {
                newFields = new List<string>();
                AddField(newFields, tableName, "COL_DATATYPE", "varchar(2) COMMENT '参数数据类型：1-是否；2-整数; 3-浮点数，4-日期，5-文本；6-图片；'");
                AddField(newFields, tableName, "COL_ORGGUID", "varchar(64) COMMENT '机构编码'");
            }
            else
            {
                newFields = new List<string> {
                "COL_ID varchar(32) NOT NULL COMMENT '主键' " ,
                "COL_PARAMCODE varchar(128) NOT NULL COMMENT '参数标识'" ,
                "COL_PARAMVALUE varchar(512) COMMENT '参数值'" ,
                "COL_SORT int COMMENT '排序号'" ,
                "COL_CREATER varchar(32) COMMENT '创建人ID'" ,
                "COL_CREATERNAME varchar(64) COMMENT '创建人昵称'" ,
                "COL_MODIFIER varchar(32) COMMENT '创建人昵称'" ,
                "COL_MODIFIERNAME varchar(64) COMMENT '创建人昵称'" ,
                "COL_CREATETIME datetime COMMENT '创建时间'" ,
                "COL_MODIFYTIME datetime COMMENT '修改时间'" ,
                "COL_FUNCGUID varchar(64) COMMENT '功能编码(对应控制器类型)'" ,
                "COL_DATATYPE varchar(2) COMMENT '参数数据类型：1-是否；2-整数; 3-浮点数，4-日期，5-文本；6-图片；'" ,
                "COL_ORGGUID varchar(64) COMMENT '机构编码'" ,
                "PRIMARY KEY (COL_ID)"
                };

                DbUtil.CreateNewTable(tableName.ToString(), newFields);
            }

            return list;
        }
    }
}
