/*
 * Runs SQL text on the database named by the QLKS connection string, through the ADO.NET provider
 * that entry names. Each call opens its own connection via MoKetNoi and disposes it, along with
 * the command, before returning, so no connection is shared between calls. Queries come back as a
 * DataTable and statements as true or false.
 */
using System.Configuration;
using System.Data;
using System.Data.Common;

namespace DAL
{
    public class ConnectDataBase
    {
        static ConnectionStringSettings cauHinh = ConfigurationManager.ConnectionStrings["QLKS"];
        /// <summary>
        /// Both fields are read once, when the class is first used; without a QLKS entry cauHinh is
        /// null and that first use throws.
        /// </summary>
        static DbProviderFactory nhaCungCap = DbProviderFactories.GetFactory(cauHinh.ProviderName);

        DbConnection MoKetNoi()
        {
            DbConnection conn = nhaCungCap.CreateConnection();
            conn.ConnectionString = cauHinh.ConnectionString;
            conn.Open();
            return conn;
        }

        public DataTable LayBangSQL(string sqlQuery)
        {
            using (DbConnection conn = MoKetNoi())
            using (DbCommand cmd = conn.CreateCommand())
            {
                cmd.CommandText = sqlQuery;
                DbDataAdapter adapter = nhaCungCap.CreateDataAdapter();
                adapter.SelectCommand = cmd;
                DataTable TB = new DataTable();
                adapter.Fill(TB);
                return TB;
            }
        }

        public bool ThucThiSQL(string sqlQuery)
        {
            try
            {
                using (DbConnection conn = MoKetNoi())
                using (DbCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = sqlQuery;
                    cmd.ExecuteNonQuery();
                    return true;
                }
            }
            catch (DbException)
            {
                // Only a DbException turns into false here; other exceptions still escape, and the
                // other methods catch none at all.
                return false;
            }
        }

        // bang, cot: tên bảng, tên cột do BLL đưa vào; giaTri đi qua tham số
        public bool KiemTraTonTai(string bang, string cot, string giaTri)
        {
            using (DbConnection conn = MoKetNoi())
            using (DbCommand cmd = conn.CreateCommand())
            {
                cmd.CommandText = "SELECT COUNT(*) FROM " + bang + " WHERE " + cot + " = @giaTri";
                DbParameter thamSo = cmd.CreateParameter();
                thamSo.ParameterName = "@giaTri";
                thamSo.Value = giaTri;
                cmd.Parameters.Add(thamSo);
                return System.Convert.ToInt32(cmd.ExecuteScalar()) > 0;
            }
        }

        public string GetLastID(string bang, string cot)
        {
            using (DbConnection conn = MoKetNoi())
            using (DbCommand cmd = conn.CreateCommand())
            {
                cmd.CommandText = "SELECT MAX(" + cot + ") FROM " + bang;
                object ketQua = cmd.ExecuteScalar();
                // MAX over an empty table gives DBNull, whose ToString is also "", so an empty
                // table yields ""; over LP0001 and LP0002 it yields "LP0002", compared as text.
                return ketQua == null ? "" : ketQua.ToString();
            }
        }
    }
}
