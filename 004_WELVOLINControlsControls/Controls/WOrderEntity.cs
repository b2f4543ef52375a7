using System;

namespace WELVOLIN.Controls.Controls
{
    /// <summary>
    /// An online (web) order as the order list shows it. Some members stand under two names, as
    /// the list control and the order screen read them (Address/address, Phone/mobile,
    /// Name/memberName, OrderNO/orderNumber, pickupNo/pickupNumbStr): each pair is one value.
    /// </summary>
    public class WOrderEntity
    {
        public string id { get; set; }

        public string OrderNO { get; set; }

        public string orderNumber
        {
            get { return OrderNO; }
            set { OrderNO = value; }
        }

        public object OrderTime { get; set; }

        public string Name { get; set; }

        public string memberName
        {
            get { return Name; }
            set { Name = value; }
        }

        public string Phone { get; set; }

        public string mobile
        {
            get { return Phone; }
            set { Phone = value; }
        }

        public string Address { get; set; }

        public string address
        {
            get { return Address; }
            set { Address = value; }
        }

        /// <summary>Picked up in the shop by the customer.</summary>
        public bool IsZiTi { get; set; }

        /// <summary>Shelving state text; empty hides it.</summary>
        public string ChaJiaState { get; set; }

        public string pickupNo { get; set; }

        public string pickupNumbStr
        {
            get { return pickupNo; }
            set { pickupNo = value; }
        }

        public DateTime? pickupTime { get; set; }

        public string deliveryType { get; set; }

        public WOrderGoodsEntity[] Goods { get; set; }

        /// <summary>Number of pieces.</summary>
        public decimal Count { get; set; }

        /// <summary>Goods amount, without the freight.</summary>
        public decimal Money { get; set; }

        public decimal Freight { get; set; }

        public decimal Memo { get; set; }

        public int payStatus { get; set; }

        public decimal totalMoney { get; set; }

        public decimal finalMoney { get; set; }

        public decimal waitMoney { get; set; }

        public decimal diffMoney { get; set; }

        public byte diffStatus { get; set; }

        public string diffMark { get; set; }

        public int? refundStatus { get; set; }

        public decimal? refundTotalMoney { get; set; }

        public string refundPath { get; set; }

        public string refundReason { get; set; }
    }

    /// <summary>
    /// A goods line of an online order. GoodsName/Name and GoodsNum/Count are one value each: the
    /// pick-up list is filled under the first names and printed under the second.
    /// </summary>
    public class WOrderGoodsEntity
    {
        public string ID { get; set; }

        public string Name { get; set; }

        public string GoodsName
        {
            get { return Name; }
            set { Name = value; }
        }

        /// <summary>Picture path or http address.</summary>
        public string Image { get; set; }

        public string Unit { get; set; }

        public decimal Count { get; set; }

        public decimal GoodsNum
        {
            get { return Count; }
            set { Count = value; }
        }

        public decimal Money { get; set; }

        public string GoodsGuid { get; set; }

        public string GoodsBarcode { get; set; }

        public string GoodsCode { get; set; }
    }
}
