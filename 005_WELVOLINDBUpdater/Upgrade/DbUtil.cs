using System.Collections.Generic;
using WELVOLIN.Bll;
using WELVOLIN.Models;

namespace WELVOLIN.DBUpdater
{
    /// <summary>Schema changes that the upgrade steps make directly on the main database.</summary>
    public static class DbUtil
    {
        /// <summary>CREATE TABLE tableName with the given column and key definitions.</summary>
        public static void CreateNewTable(string tableName, List<string> fields)
        {
            new BaseBll<WELVOLIN_Goods>().ExecuteBySql("CREATE TABLE " + tableName + " (" + string.Join(", ", fields) + ")");
        }
    }
}
