/*
 * Builds one upgrade step as lists of statements: table creation for ERP_Sale, and one generated
 * statement per goods record when WELVOLIN_GoodsSale does not exist yet. Both overrides return an
 * ArrayList that is empty, not null, when nothing applies.
 */
using System.Collections;
using System.Collections.Generic;
using WELVOLIN.Bll;
using WELVOLIN.Models;

namespace WELVOLIN.DBUpdater
{
    public class V20190527_1:UpgradeHelper
    {
        public override ArrayList CreateTable()
        {
            ArrayList tableSql = null,arrdata = null;
            tableSql = new ArrayList();

            arrdata = CreateDBObject("ERP_Sale", "销售记录流水总账表", DBObjType.TABLE);
            // Only a non-null, non-empty result is merged, so a failed object build returns an
            // empty list.
            if(arrdata!= null && arrdata.Count > 0)
            {
                tableSql.AddRange(arrdata);
            }

            return tableSql;
        }

        public override ArrayList UpgradeData()
        {
            ArrayList l = new ArrayList();
            if (!CheckeExists("WELVOLIN_GoodsSale"))
            {
                GoodsBll bll = new GoodsBll();
                // A non-OK result code yields no statements.
                WELVOLIN.Utils.ExcuteResultMsg<List<WELVOLIN_Goods>> goods = bll.Search("", null, null);
                if (goods.Code == Utils.ResultCode.OK)
                {
                    for (int i = 0; i < goods.Result.Count; i++)
                    {
                        // The goods ID and its 1-based position go into the statement, so the
                        // third item (i = 2) gets 3.
                        l.Add("SQL_PART_1" + goods.Result[i].ID + "SQL_PART_2" + (i + 1) + "SQL_PART_3");
                    }
                }
            }
            return l;
        }
    }
}
