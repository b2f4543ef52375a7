/*
 * Builds the MySQL statements for one schema upgrade: four percentage columns on
 * biz_rcy_account_setting, the tables biz_rcy_account_thjs and biz_rcy_account_tcjs_new, and two
 * columns on biz_rcy_money_container.
 */
using System.Collections;

namespace WELVOLIN.DBUpdater
{
    public class V20190617_1 : UpgradeHelper
    {
        /// <summary>
        /// 升级数据表
        /// </summary>
        /// <returns></returns>
        public override ArrayList UpgradeTable()
        {
            ArrayList sqlList = new ArrayList();
        

            // The OR means one matching name is enough to skip every statement below, including
            // the ALTERs on other tables.
            if (CheckeExists("biz_rcy_account_thjs") || CheckeExists("biz_rcy_account_tcjs_new"))
                return sqlList;


            //添加跟单  运输环节  退提比例  提成比例
            sqlList.Add("ALTER TABLE biz_rcy_account_setting ADD percentage_gd DECIMAL(18,2) NOT NULL COMMENT '跟单登记百分比' AFTER percentage;");
            // Each AFTER clause names the column added by the statement before it, so these four
            // must stay in this order; for example, percentage_ysgl can only follow percentage_gd
            // once percentage_gd exists.
            sqlList.Add("ALTER TABLE biz_rcy_account_setting ADD percentage_ysgl DECIMAL(18,2) NOT NULL COMMENT '运输关联百分比' AFTER percentage_gd;");
            sqlList.Add("ALTER TABLE biz_rcy_account_setting ADD percentage_thbl DECIMAL(18,2) NOT NULL COMMENT '退提比例' AFTER percentage_ysgl;");
            sqlList.Add("ALTER TABLE biz_rcy_account_setting ADD percentage_tcbl DECIMAL(18,2) NOT NULL COMMENT '提成比例' AFTER percentage_thbl;");

           




            //退提结算金额
            sqlList.Add(@"create table biz_rcy_account_thjs
(
    ID int auto_increment,
    shuntBill_id int null comment '分流单ID',
    fenliu_account_id int null comment '分流流水表ID',
    ts_amount decimal(18, 2) null comment '退提总金额',
    gs_amount decimal(18, 2) null comment '公司账户流水',
    chuzu_amount decimal(18, 2) null comment '出租车账户流水',
    constraint biz_rcy_account_thjs_pk
        primary key (ID)
)
comment '退提结算表';"); 

            //提成结算金额
            sqlList.Add(@"create table biz_rcy_account_tcjs_new
(
    ID int auto_increment
        primary key,
    register_service_id int not null comment '业务登记ID，提供跟单，调度，运输',
    tc_amount decimal(18, 2) null comment '提成金额',
    gs_amount decimal(18, 2) null comment '公司业务交易',
    chuzu_amount decimal(18, 2) null comment '出租车交易'
)
comment '提成结算表';");




            

            // One statement adds both columns, and shownode is placed after faliao, which this
            // same statement creates.
            sqlList.Add("ALTER TABLE biz_rcy_money_container ADD `faliao` INT NULL AFTER `Reserver07`, ADD `shownode` INT NULL AFTER `faliao`;");
            return sqlList;
        }
    }
}
