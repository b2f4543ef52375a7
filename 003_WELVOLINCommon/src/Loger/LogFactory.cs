/*
 * Static properties that hand callers the single shared file logger and database logger instead of
 * constructing them.
 */
using WELVOLIN.Common.Loger;

namespace WELVOLIN.Common.Loger
{
    public class LogFactory
    {
        public static IFileLoger FileLoger
        {
            get { return Loger.FileLoger.Instance; }
        }
        public static IDBLoger DBLoger
        {
            get
            {
                return Loger.DBLoger.Instance;
            }
        }
    }
}
