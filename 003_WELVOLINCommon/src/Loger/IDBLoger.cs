/*
 * Contract for a logger whose records are stored through the insert function handed to InitLog;
 * each Write takes a message, an optional exception, action, user and time.
 */
using System;
using WELVOLIN.Models;
using WELVOLIN.Utils;

namespace WELVOLIN.Common.Loger
{
    public interface IDBLoger
    {
        event EventHandler InsertLoged;

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="insert"></param>
        void InitLog(Func<WELVOLIN_Log, ExcuteResultMsg<bool>> insert);

        void Write(string msg, string action = null, string user = null, DateTime? dt = null);

        void Write(string msg, Exception ex, string action = null, string user = null, DateTime? dt = null);
    }
}
