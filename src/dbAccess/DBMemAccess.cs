using System.IO;
using System.Text;

namespace Lorvolin.Bus.AdminConsole.dbAccess
{
    /// <summary>
    /// メモリ上のSQLiteデータベース: starts empty and lives as long as this object.
    /// </summary>
    public class DBMemAccess : SQLiteAccess
    {
        public DBMemAccess() : base("Data Source=:memory:")
        {
        }

        /// <summary>
        /// SQLファイルを実行する: all statements of the file, in order.
        /// </summary>
        /// <param name="path">SQLファイル</param>
        public void ExecFromFile(string path)
        {
            using (var command = Connection.CreateCommand())
            {
                command.CommandText = File.ReadAllText(path, Encoding.UTF8);
                command.ExecuteNonQuery();
            }
        }
    }
}
