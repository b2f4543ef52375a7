/*
 * Builds a backfill script for the health-record tables: for each table CheckeExists accepts, it
 * adds statements that set null date columns from WRITETIME and null result columns to zero
 * values, and for B_TSettings one default row. Tables are handled independently and in a fixed
 * order, and every statement is added to one list that is returned without being run. Most
 * statements pair an exists test with an update limited to null rows, so once the nulls are gone a
 * repeated run changes nothing; the one insert is likewise guarded by an empty-table test.
 */
using System.Data.Common;
using System.Linq;
using System.Collections;
using WELVOLIN.Models;

namespace WELVOLIN.DBUpdater
{
    public class V20190605_1 : UpgradeHelper
    {
        /// <summary>
        /// Returns the statements in the order they are added; if CheckeExists rejects every table,
        /// the list comes back empty.
        /// </summary>
        public override ArrayList UpgradeData()
        {
            // Each Add appends one complete SQL statement as a string.
            var sql = new ArrayList();
            // Glucose is the only table here with a style column and with EXAMDATE as its date
            // column instead of DETECTTIME.
            if (CheckeExists("b_Health_Glucose")) 
            {
                // Each guard below runs only when some row has a null in the column, and the
                // update then fills only those nulls; stored values stay.
                sql.Add(@"if exists(select 1 from b_Health_Glucose where style is null) update b_Health_Glucose set style='0' where style is null");
                // Unguarded, so every null style becomes '0' even without the previous statement.
                sql.Add(@"update  b_Health_Glucose set style='0' where style is null");
                // A null EXAMDATE takes the row's WRITETIME.
                sql.Add(@"if exists(select 1 from b_Health_Glucose where EXAMDATE is null ) update b_Health_Glucose set EXAMDATE=WRITETIME where EXAMDATE is null");
                // A null reading becomes 0.
                sql.Add(@"if exists(select 1 from b_Health_Glucose where GLUCOSE is null) update b_Health_Glucose set GLUCOSE=0 where GLUCOSE is null");
                // FASTGLUCOSE and FOODGLUCOSE, like GLUCOSE, get the unquoted number 0, whereas
                // the other tables are given quoted strings such as '0'.
                sql.Add(@"if exists(select 1 from b_Health_Glucose where FASTGLUCOSE is null ) update b_Health_Glucose set FASTGLUCOSE=0 where FASTGLUCOSE is null");
                // Each glucose column is checked on its own, so a row with only FOODGLUCOSE null
                // gets 0 there and keeps its other readings.
                sql.Add(@"if exists(select 1 from b_Health_Glucose where FOODGLUCOSE is null ) update b_Health_Glucose set FOODGLUCOSE=0 where FOODGLUCOSE is null");
            }
            
            // The date is filled before any reading; if WRITETIME is null too, DETECTTIME stays
            // null and the guard still matches on the next run.
            if (CheckeExists("B_healthblood"))
            {
                // Same guard form as EXAMDATE: a null DETECTTIME takes WRITETIME.
                sql.Add(@"if exists(select 1 from B_healthblood where DETECTTIME is null ) update B_healthblood set DETECTTIME=WRITETIME where DETECTTIME is null");
                // From here on each statement sets a result column and its OTHER-prefixed partner
                // together, on the rows whose main column is null.
                sql.Add(@"if exists(select 1 from B_healthblood where RBC is null) update B_healthblood set RBC='0',OTHERRBC='0' where RBC is null");
                // The pairing keys only on the main column: a row whose main value is set but
                // whose OTHER column is null keeps that null, and a row with the main value null
                // has its partner overwritten even if the partner held data.
                sql.Add(@"if exists(select 1 from B_healthblood where PLATELET is null) update B_healthblood set PLATELET='0',otherplatelet='0' where PLATELET is null");
                // HGB and its partner take '0.0' rather than '0'; the fill string varies by
                // column, as the following lines show.
                sql.Add(@"if exists(select 1 from B_healthblood where HGB is null) update B_healthblood set HGB='0.0',otherhgb='0.0' where HGB is null");
                sql.Add(@"if exists(select 1 from B_healthblood where EOSINOPHIL is null) update B_healthblood set EOSINOPHIL='0',OTHEREOSINOPHIL='0' where EOSINOPHIL is null");
                sql.Add(@"if exists(select 1 from B_healthblood where hct is null ) update B_healthblood set hct='0',otherhct='0' where hct is null");
                sql.Add(@"if exists(select 1 from B_healthblood where mch is null ) update B_healthblood set mch='0',othermch='0' where mch is null");
                sql.Add(@"if exists(select 1 from B_healthblood where mchc is null) update B_healthblood set mchc='0.0',othermchc='0.0' where mchc is null");
                // Here the pair differs: mcv is set to '0.0' while othermcv is set to '0'.
                sql.Add(@"if exists(select 1 from B_healthblood where mcv is null ) update B_healthblood set mcv='0.0',othermcv='0' where mcv is null");
                sql.Add(@"if exists(select 1 from B_healthblood where rdw is null ) update B_healthblood set rdw='0.0',OTHERRDW='0.0' where rdw is null");
                sql.Add(@"if exists(select 1 from B_healthblood where BASOPHILE is null ) update B_healthblood set BASOPHILE='0',OTHERBASOPHILE='0' where BASOPHILE is null");
                sql.Add(@"if exists(select 1 from B_healthblood where MONOCYTE is null) update B_healthblood set MONOCYTE='0',OTHERMONOCYTE='0' where MONOCYTE is null");
                sql.Add(@"if exists(select 1 from B_healthblood where LEUKOCYTE is null) update B_healthblood set LEUKOCYTE='0',OTHERLEUKOCYTE='0' where LEUKOCYTE is null");
                sql.Add(@"if exists(select 1 from B_healthblood where LYMPHOCYTE is null ) update B_healthblood set LYMPHOCYTE='0.0',OTHERLYMPHOCYTE='0.0' where LYMPHOCYTE is null");
                sql.Add(@"if exists(select 1 from B_healthblood where NENTROPHIL is null ) update B_healthblood set NENTROPHIL='0',OTHERNENTROPHIL='0' where NENTROPHIL is null");
                sql.Add(@"if exists(select 1 from B_healthblood where ESR is null ) update B_healthblood set ESR='0.0',OTHERESR='0.0' where ESR is null");
            }
           
            // Blood pressure follows the blood pattern: the detection date first, then three
            // reading columns each paired with its OTHER column, all set to '0'.
            if (CheckeExists("B_healthpressure"))
            {
                // The assignment copies each row's own WRITETIME, not one shared value; a row
                // written at 10:00 with no DETECTTIME gets 10:00.
                sql.Add(@"if exists(select 1 from B_healthpressure where DETECTTIME is null) update B_healthpressure set DETECTTIME=WRITETIME where DETECTTIME is null");
                sql.Add(@"if exists(select 1 from B_healthpressure where HIGHPRESSURE is null ) update B_healthpressure set HIGHPRESSURE='0',OTHERHIGHPRESSURE='0' where HIGHPRESSURE is null");
                sql.Add(@"if exists(select 1 from B_healthpressure where LOWPRESSURE is null) update B_healthpressure set LOWPRESSURE='0',OTHERLOWPRESSURE='0' where LOWPRESSURE is null");
                // A row missing only HEARTJUMP gets '0' for it and its partner and keeps its two
                // pressure readings.
                sql.Add(@"if exists(select 1 from B_healthpressure where HEARTJUMP is null) update B_healthpressure set HEARTJUMP='0',OTHERHEARTJUMP='0' where HEARTJUMP is null");
                 
            }
            // The urine table gets the same date fill and then eleven result columns, each paired
            // with its OTHER column and set to '0'.
            if (CheckeExists("B_healthurine"))
            {
                sql.Add(@"if exists(select 1 from B_healthurine where DETECTTIME is null) update B_healthurine set DETECTTIME=WRITETIME where DETECTTIME is null");
                sql.Add(@"if exists(select 1 from B_healthurine where KETONE is null) update B_healthurine set KETONE='0',OTHERKETONE='0' where KETONE is null");
                sql.Add(@"if exists(select 1 from B_healthurine where RED is null) update B_healthurine set RED='0',OTHERRED='0' where RED is null");
                sql.Add(@"if exists(select 1 from B_healthurine where BLOOSUGAR is null) update B_healthurine set BLOOSUGAR='0',OTHERBLOOSUGAR='0' where BLOOSUGAR is null");
                sql.Add(@"if exists(select 1 from B_healthurine where WHITEPROTEIN is null) update B_healthurine set WHITEPROTEIN='0',OTHERWHITEPROTEIN='0' where WHITEPROTEIN is null");
                sql.Add(@"if exists(select 1 from B_healthurine where UROBILINOGEN is null ) update B_healthurine set UROBILINOGEN='0',OTHERUROBILINOGEN='0' where UROBILINOGEN is null");
                sql.Add(@"if exists(select 1 from B_healthurine where UL is null ) update B_healthurine set UL='0',OTHERUL='0' where UL is null");
                sql.Add(@"if exists(select 1 from B_healthurine where HULUOBIN is null) update B_healthurine set HULUOBIN='0',OTHERHULUOBIN='0' where HULUOBIN is null");
                sql.Add(@"if exists(select 1 from B_healthurine where CH is null) update B_healthurine set CH='0',OTHERCH='0' where CH is null");
                // A NITRITE set to '0' here matches the '-' or '0' filter that V20190611_1 uses to
                // rewrite values to '0.00'.
                sql.Add(@"if exists(select 1 from B_healthurine where NITRITE is null ) update B_healthurine set NITRITE='0',OTHERNITRITE='0' where NITRITE is null");
                sql.Add(@"if exists(select 1 from B_healthurine where SG is null) update B_healthurine set SG='0',OTHERSG='0' where SG is null");
                // Each urine column has its own guard, so columns already free of nulls are
                // skipped independently of the others.
                sql.Add(@"if exists(select 1 from B_healthurine where WHITECELL is null) update B_healthurine set WHITECELL='0',OTHERWHITECELL='0' where WHITECELL is null");
            }
            // The biochemistry table holds five result columns with OTHER partners, each filled
            // with '0'.
            if (CheckeExists("B_healthbiochemistry"))
            {
                sql.Add(@"if exists(select 1 from B_healthbiochemistry where DETECTTIME is null) update B_healthbiochemistry set DETECTTIME=WRITETIME where DETECTTIME is null");
                // The exists test uses select * instead of select 1; inside exists only whether a
                // row matches counts, so the result is the same.
                sql.Add(@"if exists(select *from B_healthbiochemistry where ALT is null) update B_healthbiochemistry set ALT='0',OTHERALT='0' where ALT is null");
                sql.Add(@"if exists(select 1 from B_healthbiochemistry where AST is null) update B_healthbiochemistry set AST='0',OTHERAST='0' where AST is null");
                sql.Add(@"if exists(select 1 from B_healthbiochemistry where YCHOLESTEROL is null ) update B_healthbiochemistry set YCHOLESTEROL='0',OTHERYCHOLESTEROL='0' where YCHOLESTEROL is null");
                sql.Add(@"if exists(select 1 from B_healthbiochemistry where BCHOLESTEROL is null ) update B_healthbiochemistry set BCHOLESTEROL='0',OTHERBCHOLESTEROL='0' where BCHOLESTEROL is null");
                sql.Add(@"if exists(select 1 from B_healthbiochemistry where CREATININE is null ) update B_healthbiochemistry set CREATININE='0',OTHERCREATININE='0' where CREATININE is null");
                
            }
            // Unlike the tables above, the extended biochemistry columns have no OTHER partner, so
            // each statement updates a single column.
            if (CheckeExists("B_healthbiochemistry_Ext")) 
            {
                // detectTime takes WRITETIME the same way DETECTTIME does in the other record
                // tables.
                sql.Add(@"if exists(select 1 from B_healthbiochemistry_Ext where detectTime is null ) update B_healthbiochemistry_Ext set detectTime=WRITETIME where detectTime is null");
                // Each statement below sets the column to '0.00' on the rows where it is null.
                sql.Add(@"if exists(select 1 from B_healthbiochemistry_Ext where lpa is null ) update B_healthbiochemistry_Ext set lpa='0.00' where lpa is null");
                // The '0.00' fill has two decimals, unlike the '0' and '0.0' strings used in the
                // other tables.
                sql.Add(@"if exists(select 1 from B_healthbiochemistry_Ext where apoa1 is null ) update B_healthbiochemistry_Ext set apoa1='0.00' where apoa1 is null");
                sql.Add(@"if exists(select 1 from B_healthbiochemistry_Ext where apob is null ) update B_healthbiochemistry_Ext set apob='0.00' where apob is null");
                sql.Add(@"if exists(select 1 from B_healthbiochemistry_Ext where VLDL is null ) update B_healthbiochemistry_Ext set VLDL='0.00' where VLDL is null");
                sql.Add(@"if exists(select 1 from B_healthbiochemistry_Ext where IBil is null ) update B_healthbiochemistry_Ext set IBil='0.00' where IBil is null");
                sql.Add(@"if exists(select 1 from B_healthbiochemistry_Ext where DBil is null ) update B_healthbiochemistry_Ext set DBil='0.00' where DBil is null");
                sql.Add(@"if exists(select 1 from B_healthbiochemistry_Ext where TOTALPROTEIN is null ) update B_healthbiochemistry_Ext set TOTALPROTEIN='0.00' where TOTALPROTEIN is null");
                sql.Add(@"if exists(select 1 from B_healthbiochemistry_Ext where alb is null ) update B_healthbiochemistry_Ext set alb='0.00' where alb is null");
                sql.Add(@"if exists(select 1 from B_healthbiochemistry_Ext where GLB is null ) update B_healthbiochemistry_Ext set GLB='0.00' where GLB is null");
                sql.Add(@"if exists(select 1 from B_healthbiochemistry_Ext where UREA is null ) update B_healthbiochemistry_Ext set UREA='0.00' where UREA is null");
                sql.Add(@"if exists(select 1 from B_healthbiochemistry_Ext where UREANITROGEN is null ) update B_healthbiochemistry_Ext set UREANITROGEN='0.00' where UREANITROGEN is null");
                sql.Add(@"if exists(select 1 from B_healthbiochemistry_Ext where AB_CREATINE is null ) update B_healthbiochemistry_Ext set AB_CREATINE='0.00' where AB_CREATINE is null");
                sql.Add(@"if exists(select 1 from B_healthbiochemistry_Ext where URIC_ACID is null ) update B_healthbiochemistry_Ext set URIC_ACID='0.00' where URIC_ACID is null");
                sql.Add(@"if exists(select 1 from B_healthbiochemistry_Ext where AmylaseT is null ) update B_healthbiochemistry_Ext set AmylaseT='0.00' where AmylaseT is null");
                sql.Add(@"if exists(select 1 from B_healthbiochemistry_Ext where GT is null ) update B_healthbiochemistry_Ext set GT='0.00' where GT is null");
                sql.Add(@"if exists(select 1 from B_healthbiochemistry_Ext where ALP is null ) update B_healthbiochemistry_Ext set ALP='0.00' where ALP is null");
                sql.Add(@"if exists(select 1 from B_healthbiochemistry_Ext where ACP is null ) update B_healthbiochemistry_Ext set ACP='0.00' where ACP is null");
                sql.Add(@"if exists(select 1 from B_healthbiochemistry_Ext where AMYLASE_PANCREAS is null ) update B_healthbiochemistry_Ext set AMYLASE_PANCREAS='0.00' where AMYLASE_PANCREAS is null");
                sql.Add(@"if exists(select 1 from B_healthbiochemistry_Ext where CA is null ) update B_healthbiochemistry_Ext set CA='0.00' where CA is null");
                sql.Add(@"if exists(select 1 from B_healthbiochemistry_Ext where P is null ) update B_healthbiochemistry_Ext set P='0.00' where P is null");
                sql.Add(@"if exists(select 1 from B_healthbiochemistry_Ext where HBDH is null ) update B_healthbiochemistry_Ext set HBDH='0.00' where HBDH is null");
                sql.Add(@"if exists(select 1 from B_healthbiochemistry_Ext where HDLCHOLESTEROL is null ) update B_healthbiochemistry_Ext set HDLCHOLESTEROL='0.00' where HDLCHOLESTEROL is null");
                sql.Add(@"if exists(select 1 from B_healthbiochemistry_Ext where LDLCHOLESTEROL is null ) update B_healthbiochemistry_Ext set LDLCHOLESTEROL='0.00' where LDLCHOLESTEROL is null");
                sql.Add(@"if exists(select 1 from B_healthbiochemistry_Ext where BPLGT is null ) update B_healthbiochemistry_Ext set BPLGT='0.00' where BPLGT is null");
                sql.Add(@"if exists(select 1 from B_healthbiochemistry_Ext where MAGNESIUM is null ) update B_healthbiochemistry_Ext set MAGNESIUM='0.00' where MAGNESIUM is null");
                sql.Add(@"if exists(select 1 from B_healthbiochemistry_Ext where LAP is null ) update B_healthbiochemistry_Ext set LAP='0.00' where LAP is null");
                sql.Add(@"if exists(select 1 from B_healthbiochemistry_Ext where AdA is null ) update B_healthbiochemistry_Ext set AdA='0.00' where AdA is null");
                sql.Add(@"if exists(select 1 from B_healthbiochemistry_Ext where AG is null ) update B_healthbiochemistry_Ext set AG='0.00' where AG is null");
                sql.Add(@"if exists(select 1 from B_healthbiochemistry_Ext where IG is null ) update B_healthbiochemistry_Ext set IG='0.00' where IG is null");
                // LAP1 is filled apart from LAP, each under its own guard, so a null in one does
                // not touch the other.
                sql.Add(@"if exists(select 1 from B_healthbiochemistry_Ext where LAP1 is null ) update B_healthbiochemistry_Ext set LAP1='0.00' where LAP1 is null");

            }
            // The settings row is seeded only when B_TSettings has no rows at all, so any existing
            // row, whatever its values, is kept and a rerun inserts nothing.
            if (CheckeExists("B_TSettings"))
            {
                // The insert has no column list, so its eight values bind by position: the aliases
                // are ignored, and the table's columns must match this count and order, starting
                // with the newid() ID.
                sql.Add(@"if not exists(select 1 from B_TSettings ) insert into B_TSettings select newid() as ID,'0px' as ttfrom,'0px' as bbfrom,'0px' as lrfrom,'50px' as ttwhere,'80px' as bbwhere,'35px' as lrwhere,'_blank' as target");
            }
            return sql;
        }
    }
}
