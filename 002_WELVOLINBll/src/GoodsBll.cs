/*
 * Saves, finds and lists goods records through the base data layer, wrapping each operation in a
 * transaction and turning any exception into an error result after a rollback. SaveGoods upserts a
 * batch, flags rows whose picture field is new or changed for image download, and gives each row
 * still lacking a code the next number after the highest numeric code. SearchGoods returns one
 * undeleted item by code or name code. SearchGoodsWithTimeOutScale lists sellable items, filling a
 * missing promotion price from the unit price.
 */
using System.Collections.Generic;
using WELVOLIN.Models;
using WELVOLIN.Utils;
using SqlSugar;

namespace WELVOLIN.Bll
{
    public class GoodsBll : BaseBll<WELVOLIN_Goods>
    {
        public ExcuteResultMsg<bool> SaveGoods(List<WELVOLIN_Goods> lst)
        {
            m_blnUseTran = false;
            // SaveGoods makes its own data object and closes it in finally; the other methods use
            // the existing m_dalBase and leave it open.
            m_dalBase = new Dal.BaseDal<WELVOLIN_Goods>(false);
            try
            {
                // A null or empty list returns success without starting a transaction, though
                // finally still closes the connection.
                if (lst == null || lst.Count <= 0) return ExcuteMessage.Sucess(true);
                m_dalBase.BeginTran();
                // Highest Code as an int, or 0 when no row has a non-empty code; codes 7 and 12
                // give 12. A non-numeric Code makes this query throw, so the batch rolls back.
                var maxOrder = Ext.ToInt(m_dalBase.QueryScalar("Select isnull(MAX(CONVERT(int,Code)),0) from [WELVOLIN_Goods] where Code <> '' "));
                foreach (var item in lst)
                {
                    var good = m_dalBase.QueryByID(item.ID);
                    if (good != null)
                    {
                        // DownImg becomes 1 only when the pictures differ from the stored row;
                        // otherwise the incoming DownImg is written unchanged.
                        if (item.Pics != good.Pics)
                        {
                            item.DownImg = 1;
                        }
                        Update(item);
                    }
                    else
                    {
                        if (!string.IsNullOrWhiteSpace(item.Pics))
                        {
                            item.DownImg = 1;
                        }
                        Insert(item);
                    }

                    // The stored row is checked after the write, so a code already in the database
                    // or supplied on the item is kept and only uncoded rows get a new one.
                    var dtCode = m_dalBase.QueryTable("Select 1 from [WELVOLIN_Goods] where ID=@ID and Code <>'' ", new[] { new SugarParameter("@ID", item.ID) });
                    if (dtCode == null || dtCode.Rows.Count <= 0)
                    {
                        // Numbers run on in list order across the batch: after a maximum of 12,
                        // two uncoded items get 13 and 14.
                        maxOrder++;
                        item.Code = maxOrder.ToString();
                        Update(item);
                    }
                }

                m_dalBase.CommitTran();
                return ExcuteMessage.Sucess(true);
            }
            catch (System.Exception ex)
            {
                m_dalBase.RollbackTran();
                return ExcuteMessage.ErrorOfException(ex, false);
            }
            finally
            {
                m_dalBase.CloseDB();
            }
        }
        /// <summary>
        /// A missing match still returns success, with a null entity. When promotion is off or its
        /// price is not positive, Promotion_price is overwritten with Price_unit.
        /// </summary>
        public ExcuteResultMsg<WELVOLIN_Goods> SearchGoods(string str)
        {
            m_blnUseTran = false;
            try
            {
                m_dalBase.BeginTran();
                var goodsModel = m_dalBase.QueryEntity(e => (e.Code == str || e.NameCode == str) && e.IsDelete == 0);
                if (goodsModel != null)
                {
                    if (goodsModel.Is_promotion ==0 || goodsModel.Promotion_price.ToDecimal()<=0)
                    {
                        goodsModel.Promotion_price = goodsModel.Price_unit;
                    }
                    m_dalBase.CommitTran();
                    return ExcuteMessage.Sucess(goodsModel);
                }
                m_dalBase.CommitTran();
                return ExcuteMessage.Sucess(default(WELVOLIN_Goods));
            }
            catch (System.Exception ex)
            {
                m_dalBase.RollbackTran();
                return ExcuteMessage.ErrorOfException(ex, default(WELVOLIN_Goods));
            }
        }
        public ExcuteResultMsg<List<WELVOLIN_Goods>> SearchGoodsWithTimeOutScale(string strTime)
        {
            m_blnUseTran = false;
            try
            {
                m_dalBase.BeginTran();
                // The single parameter is compared with >= against Code, ID and NameCode. The
                // aliases are the names the JSON conversion below maps onto WELVOLIN_Goods.
                var strSql = string.Format("select ID,Name,ShortName,NameCode,Code,Promotion_price if_promotion_price,Price_unit,Unit,Is_promotion if_promotion,Is_sale if_sale,Image_id as ImageId from [WELVOLIN_Goods] where IsDelete=0 and  Price_unit<>-1 and Is_sale=1 and (Code>={0} or ID>={0} or NameCode>={0}) order by ID", "@strTime");
                var dtGood = m_dalBase.QueryTable(strSql, new[] { new SugarParameter("@strTime", strTime) });

                var goodsModelNew = new List<WELVOLIN_Goods>();
                if (dtGood != null && dtGood.Rows.Count > 0)
                {
                    foreach (System.Data.DataRow dr in dtGood.Rows)
                    {
                        // A zero or negative promotion price is replaced in the table itself,
                        // before conversion.
                        if (dr["if_promotion_price"].ToDecimal()<=0)
                        {
                            dr["if_promotion_price"] = dr["Price_unit"];
                        }
                    }

                    // With no rows the result stays an empty list, not null.
                    goodsModelNew = dtGood.ToJson().ToJsonObject<List<WELVOLIN_Goods>>();
                }
                m_dalBase.CommitTran();
                return ExcuteMessage.Sucess(goodsModelNew);
            }
            catch (System.Exception ex)
            {
                m_dalBase.RollbackTran();
                return ExcuteMessage.ErrorOfException(ex, default(List<WELVOLIN_Goods>));
            }
        }
    }
}
