/*
 * Exposes one log4net logger through a single shared instance: InitLog loads an XML configuration
 * file and keeps watching it for changes, and each Write method forwards its message, with the
 * exception when one is given, to the matching log4net level.
 */
using System;
using System.IO;
using log4net;
using log4net.Config;

namespace WELVOLIN.Common.Loger
{
    /// <summary>
    /// 文件日志（log4net）
    /// </summary>
    public class FileLoger : IFileLoger
    {
        /// <summary>
        /// Created once, when the class is first used; the private constructor leaves Instance as
        /// the only way in.
        /// </summary>
        private static readonly IFileLoger instance = new FileLoger();

        private readonly ILog log = LogManager.GetLogger(typeof(FileLoger));

        private FileLoger() { }

        public static IFileLoger Instance { get { return instance; } }

        public void InitLog(string strConfigFile)
        {
            XmlConfigurator.ConfigureAndWatch(new FileInfo(strConfigFile));
        }

        public void WriteInfo(string msg) { log.Info(msg); }

        public void WriteInfo(string msg, Exception ex) { log.Info(msg, ex); }

        public void WriteError(string msg) { log.Error(msg); }

        public void WriteError(string msg, Exception ex) { log.Error(msg, ex); }

        public void WriteWarning(string msg) { log.Warn(msg); }

        public void WriteWarning(string msg, Exception ex) { log.Warn(msg, ex); }

        public void WriteDebug(string msg) { log.Debug(msg); }

        public void WriteDebug(string msg, Exception ex) { log.Debug(msg, ex); }
    }
}
