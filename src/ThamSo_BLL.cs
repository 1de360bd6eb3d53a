/*
 * Reads and writes the single parameter row of BANGTHAMSO, holding the surcharge PhuThu and the
 * coefficient HeSo.
 */
using DAL;
using DTO;
using System.Data;
using System.Globalization;

namespace BLL
{
    public class ThamSo_BLL
    {
        ConnectDataBase DB = new ConnectDataBase();
        public ThamSo_DTO LayThamSo()
        {
            ThamSo_DTO ts_dto = new ThamSo_DTO();
            try
            {
                string sqlQuery = "SELECT PhuThu, HeSo FROM BANGTHAMSO";
                DataTable TB = DB.LayBangSQL(sqlQuery);
                // With no rows, or a value that float.Parse rejects, the exception is swallowed
                // and the DTO returns with any fields already set and defaults for the rest.
                DataRow row = TB.Rows[0];
                ts_dto.PhuThu = float.Parse(row["PhuThu"].ToString());
                ts_dto.HeSo = float.Parse(row["HeSo"].ToString());
            }
            catch
            {

            }
            return ts_dto;
        }

        public bool UpdateQuyDinh(ThamSo_DTO ts)
        {
            // Only the row with ID 1 is updated.
            string sqlQuery = "UPDATE BANGTHAMSO SET PhuThu='{0}', HeSo='{1}' WHERE ID='1'";
            sqlQuery = string.Format(CultureInfo.InvariantCulture, sqlQuery, ts.PhuThu, ts.HeSo);
            if (DB.ThucThiSQL(sqlQuery))
            {
                return true;
            }
            return false;
        }
    }
}
