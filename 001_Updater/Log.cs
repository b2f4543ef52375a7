using System;
using System.IO;

namespace Updater
{
    /// <summary>The updater's error log: one file a day under the program folder's Log directory.</summary>
    public static class Log
    {
        public static void WriteLog(string strMsg)
        {
            try
            {
                string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");
                Directory.CreateDirectory(dir);
                File.AppendAllText(Path.Combine(dir, "Updater_" + DateTime.Now.ToString("yyyyMMdd") + ".log"),
                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + strMsg + Environment.NewLine);
            }
            catch { }
        }
    }
}
