/*
 * Upgrade step that adds one statement, select 1, when CheckeExists returns true for B_PostNotes;
 * that statement reads a constant and changes no data.
 */
using System.Data.Common;
using System.Collections;
using WELVOLIN.Models;

namespace WELVOLIN.DBUpdater
{
    public class V20190606_1 : UpgradeHelper
    {
        public override ArrayList UpgradeData()
        {
            var sql = new ArrayList();
            if (CheckeExists("B_PostNotes"))
            {
                sql.Add(@" select 1  ");
            }
             
            return sql;
        }
    }
}
