/*
 * Holds the fixed strings used at program start: file names, arguments, file patterns and message
 * texts. They are const, so the compiler copies each value into the code that uses it.
 */
namespace ISR_POS.Resource
{
    /// <summary>
    /// 启动程序用到的字符串（Program.Main）
    /// </summary>
    internal static class Resources
    {
        /// <summary>log4net 配置文件（相对程序目录）</summary>
        internal const string Log = "log4net.config";
        /// <summary>升级程序的文件名，也是“已升级”启动参数</summary>
        internal const string Upgrade = "Updater.exe";
        /// <summary>升级程序不显示窗口的参数</summary>
        internal const string DontShowWindow = "DontShowWindow";
        /// <summary>升级留下的临时文件</summary>
        internal const string ClearTmpFile = "*.tmp";
        /// <summary>升级留下的临时文件名（去掉扩展名）</summary>
        internal const string MatchTmpFile = @"\.upd\d+$";
        internal const string DBLogMsg = "数据库初始化失败，程序将退出";
        /// <summary>声音文件目录</summary>
        internal const string MusicDir = "Music";
        internal const string Error = "程序发生错误";
        internal const string TipsMsg = "提示";
        internal const string RunningMsg = "程序已经在运行";
        internal const string UnhandledMsg = "未处理的异常";
    }
}
