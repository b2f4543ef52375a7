/*
 * Builds statements that register exam code 0305 in the item-code and plan-detail tables, move
 * duty-report exam types '303' and '304' to four-digit '0303' and '0304', and rewrite '-' or '0'
 * results to '0.00' across the health-record tables. Each group depends on a CheckeExists result,
 * and each update or insert sits behind a guard on the data itself. Statements are collected in
 * order into the returned list and are not run here.
 */
using System.Data.Common;
using System.Linq;
using System.Collections;
using WELVOLIN.Models;

namespace WELVOLIN.DBUpdater
{
    public class V20190611_1 : UpgradeHelper
    {
        public override ArrayList UpgradeData()
        {
            var sql = new ArrayList();
            
            // The test is on B_STPlanExaminationItemResult being reported missing, and the
            // statement it adds targets B_xmcodeitem.
            if (CheckeExists("B_STPlanExaminationItemResult") == false)
            {
                // The insert has no column list, so its four values bind by position to the
                // table's columns: a new id, the code, the name, then '1'; the cCode guard stops a
                // second 0305 row.
                sql.Add(@"if not exists(select 1 from B_xmcodeitem where cCode='0305' ) 
                        insert into B_xmcodeitem values(NEWID(),'0305','心电图','1');");
            }
            //新增检查项目
            if (CheckeExists("B_STPlanExamination"))
            {
                // The detail inserts need both checks to pass: B_STPlanExamination and then the
                // detail table itself.
                if (CheckeExists("B_STPlanDetail"))
                {
                    // STBASE..B_STPlanDetail names the table in the STBASE database's default
                    // schema, whatever database the connection is in, while CheckeExists is given
                    // only the bare name. The guard keys on iExamType, not cItemCode.
                    sql.Add(@"if not exists(select 1 from STBASE..B_STPlanDetail where iExamType='0305' ) 
					insert STBASE..B_STPlanDetail(ID,cName,cItemCode,iExamType) values(NEWID(),'心电图','0305','0305');");

                }
                if (CheckeExists("B_STPlanDetail2"))
                {

                    // Same insert for B_STPlanDetail2, also addressed through STBASE and guarded
                    // on iExamType '0305'.
                    sql.Add(@"if not exists(select 1 from STBASE..B_STPlanDetail2 where iExamType='0305' ) 
				insert STBASE..B_STPlanDetail2(ID,cName,cItemCode,iExamType) values(NEWID(),'心电图','0305','0305');");

                }
            }
           
            if (CheckeExists("B_STPlan_Duty_Report"))
            {
                // The update only runs when some row already holds '0303'. With rows {'303'} the
                // guard is false and nothing changes; with rows {'0303','303'} it is true and the
                // '303' row becomes '0303'.
                sql.Add(@"if exists(select 1 from B_STPlan_Duty_Report where iExamType='0303' ) update
					b_STPlan_Duty_Report set iExamType='0303' where iExamType='303'");
            }
            //TPlan_Duty_Report
            if (CheckeExists("B_STPlan_Duty_Report"))
            {
                // The '0304' statement is built in a separate block with the same check and
                // follows the same rule: '304' rows are converted only if a '0304' row already
                // exists.
                sql.Add(@"if exists(select 1 from B_STPlan_Duty_Report where iExamType='0304' ) update 
					b_STPlan_Duty_Report set iExamType='0304' where iExamType='304'");
            }

            //尿常规
            if (CheckeExists("B_healthurine"))
            {
                // This guard is the reverse of the ones above: the update runs only while no row
                // holds '0.00', so once it has written one, later runs skip it; if some row
                // already had '0.00' beforehand, '-' and '0' values stay. A NITRITE of '0' from
                // V20190605_1's null fill matches this filter, while OTHERNITRITE is not touched.
                sql.Add(@"if not exists(select 1 from B_healthurine where NITRITE='0.00' ) update 
					B_healthurine set NITRITE='0.00' where NITRITE='-' or NITRITE='0' ");
            }
            //血细胞
            if (CheckeExists("B_healthblood"))
            {
                // Of the blood columns, only MCH is converted; the other blood results keep their
                // '0' or '0.0' strings.
                sql.Add(@"if not exists(select 1 from B_healthblood where MCH='0.00' ) update 
				B_healthblood set MCH='0.00' where MCH='-' or MCH='0' ");
            }
            //血糖
            if (CheckeExists("b_Health_Glucose"))
            {
                // Each glucose column has its own guard, so a '0.00' already present in GLUCOSE
                // does not stop FASTGLUCOSE or FOODGLUCOSE from being converted.
                sql.Add(@"if not exists(select 1 from b_Health_Glucose where GLUCOSE='0.00' ) update
					b_Health_Glucose set GLUCOSE='0.00' where GLUCOSE='-' or GLUCOSE='0' ");
                sql.Add(@"if not exists(select 1 from b_Health_Glucose where fastglucose='0.00' ) update
				b_Health_Glucose set fastglucose='0.00' where fastglucose='-' or fastglucose='0' ");
                sql.Add(@"if not exists(select 1 from b_Health_Glucose where FOODGLUCOSE='0.00' ) update
				b_Health_Glucose set FOODGLUCOSE='0.00' where FOODGLUCOSE='-' or FOODGLUCOSE='0' ");

            }
            //生化
            if (CheckeExists("B_healthbiochemistry"))
            {
                // The five biochemistry columns are converted one by one under the same per-column
                // guard; OTHER columns are not touched.
                sql.Add(@"if not exists(select 1 from B_healthbiochemistry where ALT='0.00' ) update
					B_healthbiochemistry set ALT='0.00' where ALT='-' or ALT='0' ");
                sql.Add(@"if not exists(select 1 from B_healthbiochemistry where AST='0.00' ) update 
					B_healthbiochemistry set AST='0.00' where AST='-' or AST='0' ");
                sql.Add(@"if not exists(select 1 from B_healthbiochemistry where YCHOLESTEROL='0.00' ) update 
					B_healthbiochemistry set YCHOLESTEROL='0.00' where YCHOLESTEROL='-' or YCHOLESTEROL='0' ");
                sql.Add(@"if not exists(select 1 from B_healthbiochemistry where BCHOLESTEROL='0.00' ) update 
					B_healthbiochemistry set BCHOLESTEROL='0.00' where BCHOLESTEROL='-' or BCHOLESTEROL='0' ");
                sql.Add(@"if not exists(select 1 from B_healthbiochemistry where CREATININE='0.00' ) update
					B_healthbiochemistry set CREATININE='0.00' where CREATININE='-' or CREATININE='0' ");
            }
            //生化代谢
            if (CheckeExists("B_healthbiochemistry_Ext"))
            {

                // Rows given '0.00' by V20190605_1's null fill count as existing '0.00' values, so
                // once that fill has written any in a column, this guard is false and '-' or '0'
                // entries in that column stay.
                sql.Add(@"if not exists(select 1 from B_healthbiochemistry_Ext where lpa='0.00' ) update 
					B_healthbiochemistry_Ext set lpa='0.00' where lpa='-' or lpa='0' ");
                sql.Add(@"if not exists(select 1 from B_healthbiochemistry_Ext where apoa1='0.00' ) update
					B_healthbiochemistry_Ext set apoa1='0.00' where apoa1='-' or apoa1='0' ");
                sql.Add(@"if not exists(select 1 from B_healthbiochemistry_Ext where apob='0.00' ) update 
					B_healthbiochemistry_Ext set apob='0.00' where apob='-' or apob='0' ");
                sql.Add(@"if not exists(select 1 from B_healthbiochemistry_Ext where VLDL='0.00' ) update
					B_healthbiochemistry_Ext set VLDL='0.00' where VLDL='-' or VLDL='0' ");
                sql.Add(@"if not exists(select 1 from B_healthbiochemistry_Ext where IBil='0.00' ) update 
					B_healthbiochemistry_Ext set IBil='0.00' where IBil='-' or IBil='0' ");
                sql.Add(@"if not exists(select 1 from B_healthbiochemistry_Ext where DBil='0.00' ) update
					B_healthbiochemistry_Ext set DBil='0.00' where DBil='-' or DBil='0' ");
                sql.Add(@"if not exists(select 1 from B_healthbiochemistry_Ext where TOTALPROTEIN='0.00' ) update 
				B_healthbiochemistry_Ext set TOTALPROTEIN='0.00' where TOTALPROTEIN='-' or TOTALPROTEIN='0' ");
                sql.Add(@"if not exists(select 1 from B_healthbiochemistry_Ext where alb='0.00' ) update
					B_healthbiochemistry_Ext set alb='0.00' where alb='-' or alb='0' ");
                sql.Add(@"if not exists(select 1 from B_healthbiochemistry_Ext where GLB='0.00' ) update
					B_healthbiochemistry_Ext set GLB='0.00' where GLB='-' or GLB='0' ");
                sql.Add(@"if not exists(select 1 from B_healthbiochemistry_Ext where UREA='0.00' ) update
					B_healthbiochemistry_Ext set UREA='0.00' where UREA='-' or UREA='0' ");
                sql.Add(@"if not exists(select 1 from B_healthbiochemistry_Ext where UREANITROGEN='0.00' ) update
					B_healthbiochemistry_Ext set UREANITROGEN='0.00' where UREANITROGEN='-' or UREANITROGEN='0' ");
                sql.Add(@"if not exists(select 1 from B_healthbiochemistry_Ext where AB_CREATINE='0.00' ) update
					B_healthbiochemistry_Ext set AB_CREATINE='0.00' where AB_CREATINE='-' or AB_CREATINE='0' ");
                sql.Add(@"if not exists(select 1 from B_healthbiochemistry_Ext where URIC_ACID='0.00' ) update
					B_healthbiochemistry_Ext set URIC_ACID='0.00' where URIC_ACID='-' or URIC_ACID='0' ");
                sql.Add(@"if not exists(select 1 from B_healthbiochemistry_Ext where AmylaseT='0.00' ) update
				B_healthbiochemistry_Ext set AmylaseT='0.00' where AmylaseT='-' or AmylaseT='0' ");
                sql.Add(@"if not exists(select 1 from B_healthbiochemistry_Ext where GT='0.00' ) update
					B_healthbiochemistry_Ext set GT='0.00' where GT='-' or GT='0' ");
                sql.Add(@"if not exists(select 1 from B_healthbiochemistry_Ext where ALP='0.00' ) update
					B_healthbiochemistry_Ext set ALP='0.00' where ALP='-' or ALP='0' ");
                sql.Add(@"if not exists(select 1 from B_healthbiochemistry_Ext where ACP='0.00' ) update
					B_healthbiochemistry_Ext set ACP='0.00' where ACP='-' or ACP='0' ");
                sql.Add(@"if not exists(select 1 from B_healthbiochemistry_Ext where AMYLASE_PANCREAS='0.00' ) update
				B_healthbiochemistry_Ext set AMYLASE_PANCREAS='0.00' where AMYLASE_PANCREAS='-' or AMYLASE_PANCREAS='0' ");
                sql.Add(@"if not exists(select 1 from B_healthbiochemistry_Ext where CA='0.00' ) update
					B_healthbiochemistry_Ext set CA='0.00' where CA='-' or CA='0' ");
                sql.Add(@"if not exists(select 1 from B_healthbiochemistry_Ext where P='0.00' ) update
					B_healthbiochemistry_Ext set P='0.00' where P='-' or P='0' ");
                sql.Add(@"if not exists(select 1 from B_healthbiochemistry_Ext where HBDH='0.00' ) update
					B_healthbiochemistry_Ext set HBDH='0.00' where HBDH='-' or HBDH='0' ");
                sql.Add(@"if not exists(select 1 from B_healthbiochemistry_Ext where HDLCHOLESTEROL='0.00' ) update
				B_healthbiochemistry_Ext set HDLCHOLESTEROL='0.00' where HDLCHOLESTEROL='-' or HDLCHOLESTEROL='0' ");
                sql.Add(@"if not exists(select 1 from B_healthbiochemistry_Ext where LDLCHOLESTEROL='0.00' ) update
					B_healthbiochemistry_Ext set LDLCHOLESTEROL='0.00' where LDLCHOLESTEROL='-' or LDLCHOLESTEROL='0' ");
                sql.Add(@"if not exists(select 1 from B_healthbiochemistry_Ext where BPLGT='0.00' ) update
					B_healthbiochemistry_Ext set BPLGT='0.00' where BPLGT='-' or BPLGT='0' ");
                sql.Add(@"if not exists(select 1 from B_healthbiochemistry_Ext where MAGNESIUM='0.00' ) update
					B_healthbiochemistry_Ext set MAGNESIUM='0.00' where MAGNESIUM='-' or MAGNESIUM='0' ");
                sql.Add(@"if not exists(select 1 from B_healthbiochemistry_Ext where LAP='0.00' ) update
					B_healthbiochemistry_Ext set LAP='0.00' where LAP='-' or LAP='0' ");
                sql.Add(@"if not exists(select 1 from B_healthbiochemistry_Ext where AdA='0.00' ) update
					B_healthbiochemistry_Ext set AdA='0.00' where AdA='-' or AdA='0' ");
                sql.Add(@"if not exists(select 1 from B_healthbiochemistry_Ext where AG='0.00' ) update
					B_healthbiochemistry_Ext set AG='0.00' where AG='-' or AG='0' ");
                sql.Add(@"if not exists(select 1 from B_healthbiochemistry_Ext where IG='0.00' ) update
					B_healthbiochemistry_Ext set IG='0.00' where IG='-' or IG='0' ");
                sql.Add(@"if not exists(select 1 from B_healthbiochemistry_Ext where LAP1='0.00' ) update
					B_healthbiochemistry_Ext set LAP1='0.00' where LAP1='-' or LAP1='0' ");
            }
            // The list can be empty only when CheckeExists returns true for
            // B_STPlanExaminationItemResult and false for each other table checked.
            return sql;
        }
    }
}
