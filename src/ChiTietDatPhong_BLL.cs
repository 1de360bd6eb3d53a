/*
 * Links a booking slip to one room by inserting a CHITIETDATPHONG row, with values in table column
 * order, and returns the ThucThiSQL result.
 */
using DAL;
using DTO;

namespace BLL
{
    public class ChiTietDatPhong_BLL
    {
        ConnectDataBase DB = new ConnectDataBase();
        public bool ThemChiTietDatPhong(ChiTietDatPhong_DTO ctdp)
        {
            string sqlQuery = "insert into CHITIETDATPHONG values('" + Utilities.SqlText(ctdp.MaPD) + "','" + Utilities.SqlText(ctdp.MaPhong) + "')";
            if (DB.ThucThiSQL(sqlQuery))
            {
                return true;
            }
            return false;
        }
    }
}
