/*
 * Adds the t_design_check table as an upgrade step; ExecUpgrade runs it, and FileVersionNumber
 * reads this class name as 201906251. Only UpgradeTable is overridden, so the other stages stay
 * null and are skipped.
 */
using System.Collections;
using WELVOLIN.Models;
using WELVOLIN.Bll;
using SqlSugar;

namespace WELVOLIN.DBUpdater
{
    /// <summary>
    /// 20190625_1升级方案方法
    /// </summary>
    public class V20190625_1 : UpgradeHelper
    {
        /// <summary>
        /// 升级数据表方法
        /// </summary>
        /// <returns></returns>
        public override ArrayList UpgradeTable()
        {
            ArrayList al = new ArrayList();
            // If the check reports the table, an empty list comes back; ExecUpgrade skips the
            // stage yet still goes on to write the version.
            if (CheckeExists("table_t_design_check"))
            {
                return al;
            }
            #region t_design_check表
            // Drops any existing user table (type 'U') of this name first, so the CREATE that
            // follows starts from nothing; both statements reach the database in one ExecuteBySql
            // call.
            al.Add(@"  
                IF OBJECT_ID('t_design_check','U') IS NOT NULL
	                DROP TABLE t_design_check
            ");
            // The verbatim string keeps its line breaks, so each -- note ends at its own line and
            // does not hide the columns after it; f_id numbers rows from 10000 upward by 1. After
            // the source fields, each sign-off role repeats one group of five columns: name, user
            // id, date, state as varchar(10), and view text of up to 100 characters.
            al.Add(@"create table t_design_check(
                              f_id int not null identity(10000,1),
                              f_fk_source_id int ,
                              f_source_number varchar(20),--单据编号
                              f_dept_name varchar(100),
                              f_sqren_name varchar(40),
                              f_sqren_id int,
                              f_sqren_date datetime,--起草人日期
                              f_sqren_state varchar(10),--起草状态
                              f_sqren_view varchar(100),--起草人意见
                              f_jsren_name varchar(40),
                              f_jsren_id int,
                              f_jsren_date datetime,--技术部负责人日期
                              f_jsren_state varchar(10),--技术部负责人状态
                              f_jsren_view varchar(100),--技术部负责人意见
           
                              f_gcren_name varchar(40),
                              f_gcren_id int,
                              f_gcren_date datetime,--工艺负责人日期
                              f_gcren_state varchar(10),--工艺负责人状态
                              f_gcren_view varchar(100),--工艺负责人意见
                              
                              f_ysren_name varchar(40),
                              f_ysren_id int,
                              f_ysren_date datetime,--营销主管日期
                              f_ysren_state varchar(10),--营销主管状态
                              f_ysren_view varchar(100),--营销主管意见
                              
                              f_jsbren_name varchar(40),
                              f_jsbren_id int,
                              f_jsbren_date datetime,--技术部部长日期
                              f_jsbren_state varchar(10),--技术部部长状态
                              f_jsbren_view varchar(100),--技术部部长意见
                              
                              f_cgren_name varchar(40),
                              f_cgren_id int,
                              f_cgren_date datetime,--采购部主管日期
                              f_cgren_state varchar(10),--采购部主管状态
                              f_cgren_view varchar(100),--采购部主管意见
             
                              f_cwren_name varchar(40),
                              f_cwren_id int,
                              f_cwren_date datetime,--财务部主管日期
                              f_cwren_state varchar(10),--财务部主管状态
                              f_cwren_view varchar(100),--财务部主管意见
                              
                              f_zjx_name varchar(40),
                              f_zjx_id int,
                              f_zjx_date datetime,--分管总经理日期
                              f_zjx_state varchar(10),--分管总经理状态
                              f_zjx_view varchar(100),--分管总经理意见
                              
                              f_zjl_name varchar(40),
                              f_zjl_id int,
                              f_zjl_date datetime,--总经理日期
                              f_zjl_state varchar(10),--总经理状态
                              f_zjl_view varchar(100),--总经理意见
                          
                           )");
            #endregion
            // Both statements are returned for ExecUpgrade to run as the table stage.
            return al; ;
        }

        /// <summary>
        /// Needs no setup: m_bll is created by the base class field initializer.
        /// </summary>
        public V20190625_1()
        {

        }
    }
}
