/*
 * Adds a string authkey and an integer time to API_BaseEntity.
 */
namespace WELVOLIN.POS.Helpers
{
    public class API_AuthQrcode : API_BaseEntity
    {
        public string authkey { get; set; }
        public int time { get; set; }
    }
}
