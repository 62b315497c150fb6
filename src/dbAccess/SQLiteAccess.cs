using System.Data;

using Microsoft.Data.Sqlite;

namespace Lorvolin.Bus.AdminConsole.dbAccess
{
    /// <summary>
    /// SQLiteアクセス
    /// </summary>
    public class SQLiteAccess : DBAccess
    {
        static SQLiteAccess()
        {
            // The system's libsqlite3 (Mono maps "sqlite3" to it).
            SQLitePCL.Batteries.Init();
        }

        /// <param name="connectionString">接続文字列</param>
        public SQLiteAccess(string connectionString)
        {
            Connection = new SqliteConnection(connectionString);
            Connection.Open();
        }

        /// <summary>
        /// 検索する
        /// </summary>
        /// <param name="dt">結果 (its rows and columns are filled from the query)</param>
        /// <param name="sql">SQL</param>
        public void SelectDB(DataTable dt, string sql)
        {
            using (var command = Connection.CreateCommand())
            {
                command.CommandText = sql;
                using (var reader = command.ExecuteReader())
                {
                    dt.Load(reader);
                }
            }
        }
    }
}
