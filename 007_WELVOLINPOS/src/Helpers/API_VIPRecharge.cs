/*
 * Groups an integer amount, remarks and a username for a recharge.
 */
namespace WELVOLIN.POS.Helpers
{
    public class API_VIPRecharge
    {
        public int num { get; set; }
        public string remarks { get; set; }
        public string username { get; set; }
    }
}
