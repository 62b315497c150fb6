using System;
using System.Data.Common;

namespace Lorvolin.Bus.AdminConsole.dbAccess
{
    /// <summary>
    /// DBアクセス基底クラス: holds the open connection.
    /// </summary>
    public abstract class DBAccess : IDisposable
    {
        /// <summary>接続</summary>
        protected DbConnection Connection { get; set; }

        /// <summary>
        /// 接続を閉じる
        /// </summary>
        public void Dispose()
        {
            if (Connection != null)
            {
                Connection.Dispose();
                Connection = null;
            }
        }
    }
}
