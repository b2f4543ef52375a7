/*
 * Plain data holder with no behavior: publicly settable connection settings for SQL Server, MySQL
 * and SQLite, plus a table name and a group of field strings, all filled through the parameterless
 * constructor and setters.
 */
namespace WELVOLIN.POS.Forms.Settings
{
    public class ImportJsonEntity
    {
        public string Name { get; set; }
        public string SourceType { get; set; }
        public string MSSqlIP { get; set; }
        public string MSSqlDB { get; set; }
        public string MySqlIP { get; set; }
        /// <summary>
        /// Being an int, this reads 0 when never set.
        /// </summary>
        public int MySqlPort { get; set; }
        public string MySqlUN { get; set; }
        public string MySqlPW { get; set; }
        public string MySqlDB { get; set; }
        public string SqlitePath { get; set; }
        public string SqlitePW { get; set; }
        /// <summary>
        /// Defaults to false when never set.
        /// </summary>
        public bool SqliteWal { get; set; }
        public string TableName { get; set; }
        /// <summary>
        /// Like every string here, each Field_ value stays null until assigned, and this class does
        /// not validate it.
        /// </summary>
        public string Field_Code { get; set; }
        public string Field_Name { get; set; }
        public string Field_Price { get; set; }
        public string Field_SinglePrice { get; set; }
        public string Field_Unit { get; set; }
        public string Field_Spec { get; set; }
    }
}
