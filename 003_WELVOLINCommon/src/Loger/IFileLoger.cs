/*
 * Contract for a logger set up from a configuration file path via InitLog, then written at info,
 * error, warning and debug level, each with or without an exception.
 */
namespace WELVOLIN.Common.Loger
{
    public interface IFileLoger
    {
        void InitLog(string strConfigFile);

        void WriteInfo(string msg);

        void WriteInfo(string msg, System.Exception ex);

        void WriteError(string msg);

        void WriteError(string msg, System.Exception ex);

        void WriteWarning(string msg);

        void WriteWarning(string msg, System.Exception ex);

        void WriteDebug(string msg);

        void WriteDebug(string msg, System.Exception ex);
    }
}
