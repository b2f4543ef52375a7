/*
 * Rebuilds the Accuracy column of B_healthmeasure through UpgradeTable when CheckeExists accepts
 * that table.
 */
using System.Data.Common;
using System.Collections;
using WELVOLIN.Models;

namespace WELVOLIN.DBUpdater
{
    public class V20190612_2 : UpgradeHelper
    {
        public override ArrayList UpgradeTable()
        {
            var sql = new ArrayList();
            if (CheckeExists("B_healthmeasure"))
            {
                // Dropping first discards all Accuracy values; the re-added column is null on
                // every row.
                sql.Add(@"alter table B_healthmeasure drop column Accuracy");
                sql.Add(@"alter table B_healthmeasure add Accuracy nvarchar(255) null ");

            }

            return sql;
        }
    }
}
