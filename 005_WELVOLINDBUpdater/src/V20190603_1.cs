/*
 * Builds data statements that add item code 0105, rename code 0104 and remove code 0106 in the
 * item-code table and three plan tables, each group only when CheckeExists returns true for that
 * table. The statements are only collected into the returned list, in the order they are added;
 * nothing here runs them.
 */
using System.Data.Common;
using System.Linq;
using System.Collections;
using WELVOLIN.Models;

namespace WELVOLIN.DBUpdater
{
    public class V20190603_1 : UpgradeHelper
    {
        public override ArrayList UpgradeData()
        {
            var sql = new ArrayList();
            if (CheckeExists("B_xmcodeitem"))
            {
                // The not-exists guard keys on the code, so a second run inserts no duplicate 0105
                // row.
                sql.Add(@"if not exists(select 1 from B_xmcodeitem where ccode='0105') insert into B_xmcodeitem(ID,ccode,cname) select  newid(),'0105','OCT.微量元素和有机生物酸三项检测（年20%体检人群）'");
                sql.Add(@"update b_xmcodeitem set cname = '统计总检率' where ccode='0104'");
                sql.Add(@"delete b_xmcodeitem where ccode='0106'");

            }
            if (CheckeExists("B_STPlanDetail"))
            {
                // iExamType is filled with the same '0105' string as cItemCode.
                sql.Add(@"if not exists(select 1 from B_STPlanDetail where cItemCode='0105' ) insert into B_STPlanDetail(ID,cName,cItemCode,iExamType ) select newid(),'OCT.微量元素和有机生物酸三项检测（年20%体检人群）','0105','0105'");
                sql.Add(@"update B_STPlanDetail set cname='统计总检率' where cItemCode='0104'");
                sql.Add(@"delete b_stplandetail where cItemCode='0106'");

            }
            if (CheckeExists("B_STPlanDetail2"))
            {
                sql.Add(@"if not exists(select 1 from B_STPlanDetail2 where cItemCode='0105' ) insert into B_STPlanDetail2(ID,cName,cItemCode,iExamType ) select newid(),'OCT.微量元素和有机生物酸三项检测（年20%体检人群）','0105','0105'");
                sql.Add(@"update B_STPlanDetail2 set cname='统计总检率' where cItemCode='0104' ");
                sql.Add(@"delete B_STPlanDetail2 where cItemCode='0106'");

            }
            if (CheckeExists("B_STPlanExamination"))
            {
                    // Besides the code columns, a new row gets iAmount 1000 and iUse 1.
                    sql.Add(@"If Not Exists(Select 1 From B_STPlanExamination  Where   CCxmcodeid='0105') insert into B_STPlanExamination(ID,iExamType,cName,cCode,iAmount,iUse,CCxmcodeid) select newid() as id,'0105' as iexamtype,'OCT.微量元素和有机生物酸三项检测（年20%体检人群）' as cname ,'0105' as ccode,1000 as iamount,1 as iuse,'0105' as CCxmcodeid ");
                    // This table is matched on ccode, and CCxmcodeid is reset to '0104' on those
                    // rows as well.
                    sql.Add(@"update B_STPlanExamination set cname='统计总检率',CCxmcodeid='0104' where ccode='0104' ");
                    sql.Add(@"delete B_STPlanExamination where ccode='0106'");

            }
            return sql;
        }
    }
}
