using WELVOLIN.POS.Helpers;

namespace WELVOLIN.POS.Forms
{
    /// <summary>
    /// The online-order actions FrmWOrderList.OrderActions calls: each sets the order's state through the cloud
    /// API (APIHelper.UpdateWOrderState, stallOrder/state), whose callers take "0000" as success.
    /// </summary>
    public static class B_Order
    {
        public const string SUCCESS_CODE = "0000";

        public static B_OrderResult ConfirmUserOrder(string orderNo)
        {
            return Run(orderNo, APIWOrderStatusPOS.confirm);
        }

        public static B_OrderResult ConfirmCollectOrder(string orderNo)
        {
            return Run(orderNo, APIWOrderStatusPOS.confirm);
        }

        public static B_OrderResult CollectOrder(string orderNo)
        {
            return Run(orderNo, APIWOrderStatusPOS.done);
        }

        /// <summary>Cancels the order; null when the cloud took it, else its message.</summary>
        public static string CancelOrder(string orderNo)
        {
            B_OrderResult r = Run(orderNo, APIWOrderStatusPOS.cancel);
            return r.IsSuccess ? null : r.ErrorMessage;
        }

        public static string CancelOrderNoRefund(string orderNo)
        {
            return CancelOrder(orderNo);
        }

        private static B_OrderResult Run(string orderNo, APIWOrderStatusPOS status)
        {
            API_BaseEntity r = APIHelper.UpdateWOrderState(orderNo, status);
            return new B_OrderResult { IsSuccess = r != null && r.code == SUCCESS_CODE, ErrorMessage = r == null ? "" : r.msg };
        }
    }

    public class B_OrderResult
    {
        public bool IsSuccess { get; set; }

        public string ErrorMessage { get; set; }
    }

    /// <summary>The link a status node of FrmWOrderList's tree carries (Url = the page name).</summary>
    public class TraceNodeLink
    {
        public string Url { get; set; }
    }

    public enum WOrderPayStatus : byte
    {
        Paid = 1
    }

    public enum WOrderDiffStatus : byte
    {
        UnDeal = 0,
        Reduce = 1,
        Increase = 2,
        UpMember = 3
    }
}

namespace WELVOLIN.POS.Forms
{
    using WELVOLIN.Bll;
    using WELVOLIN.Models;
    using WELVOLIN.POS.Helpers;
    using WELVOLIN.Utils;

    /// <summary>
    /// The two steps of FrmWOrderCar's stock-out (btnPay): save the picked order locally and set the
    /// online order to "deliver"; both answer "200" when done, else the reason in msg.
    /// </summary>
    public static class HZCXBLL
    {
        public static API_BaseEntity InsertWelvolinOrder(WELVOLIN_Order order, decimal decMoney)
        {
            order.ReceivableMoney = decMoney;
            ExcuteResultMsg<WELVOLIN_Order> r = new OrderBll().SaveOrder(order);
            return new API_BaseEntity { code = r.Code == ResultCode.Success ? "200" : "0", msg = r.ErrorMsg };
        }

        public static API_BaseEntity UpdateWOrderStatus(string orderNo, APIWOrderStatusPOS status)
        {
            API_BaseEntity r = APIHelper.UpdateWOrderState(orderNo, status);
            return new API_BaseEntity { code = r != null && r.code == B_Order.SUCCESS_CODE ? "200" : "0", msg = r == null ? "" : r.msg };
        }
    }

    internal static class WOrderCarExt
    {
        /// <summary>True when the text is a number (FrmWOrderCar: a typed amount, not a goods code).</summary>
        public static bool IsNumeric(this string s)
        {
            decimal d;
            return decimal.TryParse(s, out d);
        }
    }
}
