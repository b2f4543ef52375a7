// Small support classes the program calls; LocalTime is a stand-in (the cloud API has no server-time address,
// so the local clock is not changed).
using System;
using System.IO;
using WELVOLIN.Common.Loger;

namespace WELVOLIN.POS.Helpers
{
    /// <summary>
    /// 错误日志（文件日志）
    /// </summary>
    internal static class LogHelper
    {
        public static void Error(Type type, string msg, Exception ex = null)
        {
            // The message is prefixed with the type's name, for example "FrmLogin: timeout".
            LogFactory.FileLoger.WriteError(type.Name + ": " + msg, ex);
        }
    }

    internal static class Log4NetHelper
    {
        public static void AppLogWrite(string msg, Exception ex)
        {
            LogFactory.FileLoger.WriteError(msg, ex);
        }
    }

    internal static class MyLoging
    {
        public static void WriteLog(string msg)
        {
            LogFactory.FileLoger.WriteInfo(msg);
        }

        public static void WriteLog(string msg, Exception ex)
        {
            LogFactory.FileLoger.WriteError(msg, ex);
        }
    }

    public static partial class Logger
    {
        public static void Warn(string msg)
        {
            // Warnings are written at info level, the same as Info.
            LogFactory.FileLoger.WriteInfo(msg);
        }

        public static void Info(string msg)
        {
            LogFactory.FileLoger.WriteInfo(msg);
        }
    }

    /// <summary>
    /// 网络检测：云端接口能否连通
    /// </summary>
    internal static class HttpHelper
    {
        public static bool IsConnect()
        {
            // The network counts as connected only when TestNet returns a positive value.
            return APIHelper.TestNet() > 0;
        }
    }

    /// <summary>合作方</summary>
    internal enum EPartner
    {
        Default,
        OBLAREX
    }

    internal static class SysPartner
    {
        /// <summary>
        /// A process-wide mutable setting with Default as its starting value.
        /// </summary>
        public static EPartner Partner = EPartner.Default;
    }

    /// <summary>
    /// 本机时间与服务器同步。云端接口没有取服务器时间的地址，本机时钟不改。
    /// </summary>
    internal static class LocalTime
    {
        /// <summary>true 时本轮不上传本地数据</summary>
        public static bool UpDataServerTime()
        {
            // Always false, so callers never skip the local upload round.
            return false;
        }

        public static void LochostIncLogoutTime()
        {
        }
    }

    /// <summary>
    /// 本地数据上传：唤醒订单上传线程，返回错误信息（空为成功）
    /// </summary>
    internal static class LocalHostBll
    {
        public static string UpLoadData()
        {
            // Only wakes the upload thread and always returns empty. Callers therefore see success
            // even if the upload later fails.
            Common.StartUploadOrder();
            return string.Empty;
        }
    }

    public partial class Common
    {
        /// <summary>联网后上传数据的间隔（秒）</summary>
        private static class Setting
        {
            /// <summary>
            /// Interval in seconds between uploads once the network is available.
            /// </summary>
            public static int tastImid = 60;
        }

        /// <summary>
        /// 按重量计价的单位 → GetNewPrice 的换算序号（换算为斤价）
        /// </summary>
        private static readonly System.Collections.Generic.Dictionary<string, int> unitIndexDict = new System.Collections.Generic.Dictionary<string, int>
        {
            { "公斤", 11 }, { "千克", 12 }, { "kg", 13 }, { "KG", 14 }, { "Kg", 15 },
            { "斤", 16 }, { "市斤", 17 }, { "500g", 18 }, { "500克", 19 }, { "jin", 20 }
        };
    }

    /// <summary>
    /// 收银员的本地存储（缓存订单用）：程序目录 Cache 下每个键一个文件
    /// </summary>
    internal class GlobalConfiguration
    {
        /// <summary>
        /// A single shared instance whose storage is keyed per item, not per cashier.
        /// </summary>
        public static readonly GlobalConfiguration Instance = new GlobalConfiguration();

        /// <summary>
        /// Gives an empty string when no user is logged in.
        /// </summary>
        public string AccountID { get { return Common.LoginUser == null ? "" : Common.LoginUser.UseID; } }

        public LocalStorage Storage { get; } = new LocalStorage();

        internal class LocalStorage
        {
            private static string PathOf(string key)
            {
                // The Cache folder is under the application base directory. CreateDirectory does
                // nothing when it already exists, so calling it on every access is harmless.
                string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Cache");
                Directory.CreateDirectory(dir);
                return Path.Combine(dir, key + ".json");
            }

            public void SetItem(string key, string value)
            {
                // Writing replaces any earlier value stored for the same key.
                File.WriteAllText(PathOf(key), value);
            }

            public string GetItem(string key)
            {
                string file = PathOf(key);
                // A missing key returns null, not an empty string.
                return File.Exists(file) ? File.ReadAllText(file) : null;
            }

            public void RemoveItem(string key)
            {
                // File.Delete does not throw when the file is absent, so removing a missing key
                // does nothing.
                File.Delete(PathOf(key));
            }
        }
    }
}
