/*
 * Works out an order's item count, list total, discount and receivable amount from its detail
 * lines, writing each result back onto the order in place. Each line's effective unit price comes
 * from GetDetailPrice, which passes to GetGoodPrice the line's promotion price, its VIP price if
 * the order is VIP, and its list price. Detail GoodsMoney values are filled before ReceivableMoney
 * is summed, so that sum depends on the fill step running first.
 */
using System;
using System.Linq;
using WELVOLIN.Models;
using WELVOLIN.Utils;

namespace WELVOLIN.Common.Business
{
    public class Bill
    {
        // <summary>
        // 计算订单数量与金额
        // </summary>
        // <param name="order"></param>
        public static void OrderCalculation(WELVOLIN_Order order)
        {
            if (order == null) return;
            // 计算商品总数
            order.GoodCount = order.LstDetails.Sum(p => p.GoodsCode.Length == 5 ? 1 : Math.Abs(p.SaleNum));

            // 计算商品总价
            order.OrderMoney = order.LstDetails.Sum(p =>
            {
                decimal price = GetDetailPrice(order, p);
                // A stored nonzero GoodsMoney is used only when no cheaper price applies;
                // otherwise the line falls back to list price times quantity.
                if (price == p.GoodsPrice && (p.GoodsMoney ?? 0) != 0)
                {
                    return p.GoodsMoney.Value;
                }
                return p.GoodsPrice * p.SaleNum;
            }).ToDecimal(2);

            // 计算优惠金额
            order.OrderMoneyDpay = order.LstDetails.Sum(p => Math.Abs(p.GoodsPrice - GetDetailPrice(order, p)) * p.SaleNum).ToDecimal(2);

            // 补全未设置金额的明细
            order.LstDetails.ForEach(p =>
            {
                // Only lines whose GoodsMoney is null or zero are filled, at the effective price.
                if ((p.GoodsMoney ?? 0) == 0)
                {
                    p.GoodsMoney = GetDetailPrice(order, p) * p.SaleNum;
                }
            });

            // 计算应收金额
            order.ReceivableMoney = order.LstDetails.Sum(p => p.GoodsMoney ?? 0);
        }

        private static decimal GetDetailPrice(WELVOLIN_Order order, WELVOLIN_Order_Detail detail)
        {
            // A non-VIP order passes 0, which GetGoodPrice treats as no VIP price.
            return GetGoodPrice(detail.PromotionPrice, order.IsVip.ToBool() ? detail.VipPrice : 0, detail.GoodsPrice);
        }

        /// <summary>
        /// 计算商品的单价
        /// </summary>
        /// <param name="PromotionPrice"></param>
        /// <param name="vipPrice"></param>
        /// <param name="GoodsPrice"></param>
        /// <returns></returns>
        public static decimal GetGoodPrice(decimal PromotionPrice, decimal VipPrice, decimal GoodsPrice)
        {
            // Zero means a price is absent; with promotion 7 and VIP 8 the lower, 7, wins.
            if (PromotionPrice != 0 && VipPrice != 0)
            {
                return Math.Min(VipPrice, PromotionPrice);
            }
            else if (VipPrice != 0)
            {
                return VipPrice;
            }
            else if (PromotionPrice != 0)
            {
                return PromotionPrice;
            }
            return GoodsPrice;
        }

    }
}
