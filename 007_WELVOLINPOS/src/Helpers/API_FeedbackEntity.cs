/*
 * Plain holder of four settable strings: owner id, phone, description and system info.
 */
namespace WELVOLIN.POS.Helpers
{
    public class API_FeedbackEntity
    {
        public string ownerId { get; set; }
        public string phone { get; set; }
        public string description { get; set; }
        public string systemInfo { get; set; }
    }
}
