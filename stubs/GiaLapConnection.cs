// Stand-in for SQL Server, which can't run here: a connection wrapping Mono.Data.Sqlite's,
// with foreign keys turned on when it opens.
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace GiaLapSqlServer
{
    public class GiaLapConnection : DbConnection
    {
        internal readonly SqliteConnection KetNoi = new SqliteConnection();

        public override string ConnectionString
        {
            get { return KetNoi.ConnectionString; }
            set { KetNoi.ConnectionString = value; }
        }
        public override string Database { get { return KetNoi.Database; } }
        public override string DataSource { get { return KetNoi.DataSource; } }
        public override string ServerVersion { get { return KetNoi.ServerVersion; } }
        public override ConnectionState State { get { return KetNoi.State; } }

        public override void Open()
        {
            KetNoi.Open();
            // SQLite leaves foreign keys unchecked unless each connection turns them on, so every
            // Open does so, to check them as SQL Server does.
            using (SqliteCommand cmd = new SqliteCommand("PRAGMA foreign_keys = ON", KetNoi))
            {
                cmd.ExecuteNonQuery();
            }
        }

        public override void Close()
        {
            KetNoi.Close();
        }

        public override void ChangeDatabase(string databaseName)
        {
            KetNoi.ChangeDatabase(databaseName);
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return KetNoi.BeginTransaction(isolationLevel);
        }

        protected override DbCommand CreateDbCommand()
        {
            return new GiaLapCommand { Connection = this };
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) KetNoi.Dispose();
            base.Dispose(disposing);
        }
    }
}
