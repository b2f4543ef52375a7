/*
 * Holds the JSON body that UpdateWOrderState serializes and posts to change a stall order's
 * status.
 */
using WELVOLIN.Common;
using WELVOLIN.Utils;


namespace WELVOLIN.POS.Helpers
{
    public partial class APIHelper
    {

        public class UpdateWOrderStateEntity
        {
            public string ownerId { get; set; }
            public string orderNo { get; set; }
            public string status { get; set; }
        }
    }
}
