/*
 * Groups a list of API_Log entries under one deviceId.
 */
using System.Collections.Generic;

namespace WELVOLIN.POS.Helpers
{
    public class API_LogEntity
    {
        /// <summary>
        /// Getter-only and fixed, so every instance reports 1.
        /// </summary>
        public int deviceType { get { return 1; } }
        public string deviceId { get; set; }
        public List<API_Log> logList { get; set; }
    }
}
