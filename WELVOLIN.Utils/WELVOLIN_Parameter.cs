/*
 * Keeps one formatted condition text per key; adding the same key again replaces it.
 */
using System.Collections.Generic;

namespace WELVOLIN.Utils
{
    /// <summary>
    /// 请求参数：键 → 按格式生成的条件文本
    /// </summary>
    public class WELVOLIN_Parameter
    {
        private readonly Dictionary<string, string> items = new Dictionary<string, string>();

        public void Add(string key, string format, params object[] args)
        {
            // With no args the format is kept verbatim, so literal braces need no escaping.
            items[key] = args == null || args.Length == 0 ? format : string.Format(format, args);
        }
    }
}
