/*
 * Upgrade step whose UpgradeData returns an empty list, so it adds no data statements.
 */
using System.Data.Common;
using System.Collections;
using WELVOLIN.Models;

namespace WELVOLIN.DBUpdater
{
    public class V20190604_1 : UpgradeHelper
    {
        public override ArrayList UpgradeData()
        {
            var sql = new ArrayList();
             
            return sql;
        }
    }
}
