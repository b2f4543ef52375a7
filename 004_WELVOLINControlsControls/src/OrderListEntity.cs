/*
 * Holds one order record as plain settable properties, each backed by a private field with no
 * validation or change notification, so any value, including null, is stored as given.
 */
namespace WELVOLIN.Controls.Controls {
    /// <summary>
    /// 订单记录
    /// </summary>
    public partial class OrderListEntity {
        string id;

        public string ID {
            get { return this.id; }
            set { id = value; }
        }

        string orderNo;

        public string OrderNo {
            get { return this.orderNo; }
            set { orderNo = value; }
        }

        string user;

        public string User {
            get { return this.user; }
            set { user = value; }
        }

        string money;

        /// <summary>
        /// The amount is kept as text; nothing here parses or checks it as a number.
        /// </summary>
        public string Money {
            get { return this.money; }
            set { money = value; }
        }

        string date;

        /// <summary>
        /// The date is also text, in whatever format the caller supplies.
        /// </summary>
        public string Date {
            get { return this.date; }
            set { date = value; }
        }

        bool isReturnOrder;

        /// <summary>
        /// Exposes the isReturnOrder field under the name IsRerutnOrder.
        /// </summary>
        public bool IsRerutnOrder {
            get { return this.isReturnOrder; }
            set { isReturnOrder = value; }
        }

        object source;

        /// <summary>
        /// Accepts any object, so callers must cast it back to the type they stored.
        /// </summary>
        public object Source {
            get { return this.source; }
            set { source = value; }
        }

        bool isSaveCloud;

        public bool IsSaveCloud {
            get { return this.isSaveCloud; }
            set { isSaveCloud = value; }
        }

    }
}
