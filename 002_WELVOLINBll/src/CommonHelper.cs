using WELVOLIN.Dal;
using SqlSugar;

namespace WELVOLIN.Bll
{
    public class CommonHelper
    {
        /// <summary>
        /// 初始化主库的连接字符串
        /// </summary>
        /// <param name="strConn"></param>
        public static void InitDB(string strConn)
        {
            DbContext.ConnectionString = strConn;
            DbContext.DbType = DbType.Sqlite;
        }
    }
}
