/*
 * Plain record for one log entry, with every field, even id and logTime, stored as a string.
 */
namespace WELVOLIN.POS.Helpers
{
    public class API_Log
    {
        public string id { get; set; }
        public string logText { get; set; }
        public string logTime { get; set; }
        public string logAction { get; set; }
        public string logUser { get; set; }
    }
}
