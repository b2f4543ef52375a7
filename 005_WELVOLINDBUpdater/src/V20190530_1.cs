/*
 * Collects upgrade statements, each added only when its table-existence guard holds. It backfills
 * F_Owner, adds two columns and copies F_Breeding_H_Code into E_Growing_Line. The last two steps
 * run only when their tables are missing.
 */
using System.Collections;
using WELVOLIN.Bll;
using WELVOLIN.Models;

namespace WELVOLIN.DBUpdater
{
    public class V20190530_1 : UpgradeHelper
    {
        public override ArrayList UpgradeData()
        {
            ArrayList l = new ArrayList();
            if (CheckeExists("E_Product_H"))
            {
                // Rows whose owner is empty or NULL take the consignee value.
                l.Add("update E_Product_H set F_Owner=F_Consignee where F_Owner = '' OR F_Owner IS NULL");
            }
            if (CheckeExists("E_Growing_Line"))
            {
                l.Add("ALTER TABLE E_Growing_Line add F_Breeding_H_Code  VARCHAR(50) NULL COMMENT '栋舍编号' ");
            }
            if (CheckeExists("E_Fatten_Record"))
            {
                l.Add("ALTER TABLE E_Fatten_Record add F_MacKegNum int(10) NULL DEFAULT 0 COMMENT '机械架数' ");
            }
            if (CheckeExists("E_Breeding_History"))
            {
                // This relies on the F_Breeding_H_Code column added above, so it must stay after
                // that ALTER.
                l.Add("update E_Growing_Line Line, E_Breeding_History History set Line.F_Breeding_H_Code = History.F_Breeding_H_Code where Line.F_Code = History.F_Line_Code");
            }
            // These guards are negated, unlike the ones above.
            if (!CheckeExists("TABLE_NAME_5"))
            {
                l.Add("UPGRADE_SQL_5");
            }
            if (!CheckeExists("TABLE_NAME_6"))
            {
                l.Add("UPGRADE_SQL_6");
            }

            return l;
        }
    }
}
