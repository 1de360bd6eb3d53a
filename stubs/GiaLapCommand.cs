// Stand-in for SQL Server, which can't run here: a command wrapping Mono.Data.Sqlite's.
// Before it runs, it rewrites outside string literals the T-SQL of this project that SQLite lacks.
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace GiaLapSqlServer
{
    public class GiaLapCommand : DbCommand
    {
        readonly SqliteCommand Lenh = new SqliteCommand();
        GiaLapConnection ketNoi;
        string cauLenh;

        public override string CommandText
        {
            get { return cauLenh; }
            // Unlike SqlCommand, which sends T-SQL as written, the setter rewrites the text for
            // SQLite at once; the getter still returns the unrewritten text.
            set { cauLenh = value; Lenh.CommandText = ChuyenDoi(value); }
        }
        public override int CommandTimeout
        {
            get { return Lenh.CommandTimeout; }
            set { Lenh.CommandTimeout = value; }
        }
        public override CommandType CommandType
        {
            get { return Lenh.CommandType; }
            set { Lenh.CommandType = value; }
        }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        protected override DbConnection DbConnection
        {
            get { return ketNoi; }
            set { ketNoi = (GiaLapConnection)value; Lenh.Connection = ketNoi == null ? null : ketNoi.KetNoi; }
        }
        protected override DbParameterCollection DbParameterCollection { get { return Lenh.Parameters; } }
        protected override DbTransaction DbTransaction
        {
            get { return Lenh.Transaction; }
            set { Lenh.Transaction = (SqliteTransaction)value; }
        }

        public override void Cancel()
        {
            Lenh.Cancel();
        }

        public override void Prepare()
        {
            Lenh.Prepare();
        }

        protected override DbParameter CreateDbParameter()
        {
            return Lenh.CreateParameter();
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return Lenh.ExecuteReader(behavior);
        }

        public override int ExecuteNonQuery()
        {
            return Lenh.ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            return Lenh.ExecuteScalar();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Lenh.Dispose();
            base.Dispose(disposing);
        }

        // N'…' -> '…'; TOP (n) -> LIMIT n; convert(numeric(p,s), x) -> CAST(x AS REAL);
        // MONTH(x), YEAR(x) -> CAST(strftime('%m' or '%Y', x) AS INTEGER)
        static string ChuyenDoi(string sql)
        {
            if (sql == null) return null;
            string[] phan = Regex.Split(sql, "('(?:[^']|'')*')");
            string gioiHan = "";
            for (int i = 0; i < phan.Length; i += 2)
            {
                string s = phan[i];
                if (i + 1 < phan.Length) s = Regex.Replace(s, @"\bN$", "");
                Match top = Regex.Match(s, @"\bTOP\s*(\(\s*(\d+)\s*\)|(\d+))", RegexOptions.IgnoreCase);
                if (top.Success)
                {
                    // All TOP clauses collapse into one LIMIT appended to the end of the whole
                    // statement, the last one found winning, unlike SQL Server, which limits the
                    // query each TOP sits in.
                    gioiHan = " LIMIT " + top.Groups[2].Value + top.Groups[3].Value;
                    s = s.Remove(top.Index, top.Length);
                }
                s = Regex.Replace(s, @"\bconvert\s*\(\s*numeric\s*\(\s*\d+\s*,\s*\d+\s*\)\s*,((?>[^()]+|\((?<n>)|\)(?<-n>))*(?(n)(?!)))\)",
                    "CAST($1 AS REAL)", RegexOptions.IgnoreCase);
                s = Regex.Replace(s, @"\b(MONTH|YEAR)\s*\(([^()]*)\)",
                    m => "CAST(strftime('" + (m.Groups[1].Value.ToUpper() == "MONTH" ? "%m" : "%Y") + "', " + m.Groups[2].Value + ") AS INTEGER)",
                    RegexOptions.IgnoreCase);
                phan[i] = s;
            }
            return string.Concat(phan).TrimEnd() + gioiHan;
        }
    }
}
