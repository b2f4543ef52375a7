/*
 * Builds WELVOLIN_Log rows from messages and hands them to one shared insert delegate. Both Write
 * overloads end in InsertLog, which fills the row and calls the delegate. The delegate stores
 * through BaseBll until InitLog swaps it. Subscribers to InsertLoged are told after each stored
 * row.
 */
using System;
using WELVOLIN.Models;
using WELVOLIN.Utils;

namespace WELVOLIN.Common.Loger
{
    class DBLoger: IDBLoger
    {
        private static readonly IDBLoger instance = new DBLoger();

        private DBLoger() { insertFunc = log => new WELVOLIN.Bll.BaseBll<WELVOLIN_Log>().Insert(log); }

        public static IDBLoger Instance { get { return instance; } }

        public event EventHandler InsertLoged;
        Func<WELVOLIN_Log, ExcuteResultMsg<bool>> insertFunc;
        /// <summary>
        /// Replaces the default insert, which stores the row through BaseBll<WELVOLIN_Log>.
        /// </summary>
        public void InitLog(Func<WELVOLIN_Log, ExcuteResultMsg<bool>> insert)
        {
            insertFunc = insert;
        }

        public void Write(string msg,string action=null,string user=null,DateTime? dt=null)
        { Write(msg, null, action, user, dt); }

        public void Write(string msg, Exception ex, string action = null, string user = null, DateTime? dt = null)
        {
            // The current time is used only when the caller passes no time.
            if (!dt.HasValue) dt = DateTime.Now;
            if (ex != null) msg += " ERROR:" + ex.Message;
            InsertLog(msg, action, user, dt.Value);
        }

        /// <summary>
        /// 插入日志到数据库
        /// </summary>
        void InsertLog(string msg,string action,string user,DateTime dt)
        {
            //插入数据库
            WELVOLIN_Log log = new WELVOLIN_Log();
            log.LogText = msg;
            log.LogAction = action;
            // The time is kept as text in 24-hour form, so 2:05 pm becomes "14:05:00".
            log.LogTime = dt.ToString("yyyy-MM-dd HH:mm:ss");
            log.LogUser = user;

            // A failed insert is tried once more; if that also throws, the exception reaches the
            // caller and InsertLoged is not raised.
            try
            {
                this.insertFunc(log);
            }
            catch
            {
                 this.insertFunc(log);
            }
            if (this.InsertLoged != null)
            {
                // Handlers get null for both sender and args.
                this.InsertLoged(null, null);
            }
        }
    }

}
