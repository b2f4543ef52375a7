/*
 * Holds one member's profile and point counts as plain settable properties with no validation.
 */
namespace WELVOLIN.POS.Helpers
{
    public partial class API_VIPUser
    {

        /// <summary>
        /// Dates such as this one and birthday stay raw strings, and nothing here parses them.
        /// </summary>
        public string create_time { get; set; }
        public int level { get; set; }
        public string sex { get; set; }
        public string phone { get; set; }
        public int integral { get; set; }
        public int totalIntegral { get; set; }
        public string name { get; set; }
        public string creater { get; set; }
        public string id { get; set; }
        public string card { get; set; }
        public int status { get; set; }
        public string birthday { get; set; }
    }
}
