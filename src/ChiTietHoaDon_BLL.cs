/*
 * Writes one invoice detail row per billed room, and reads an invoice's detail rows joined to each
 * room's name for a report.
 */
using DAL;
using DTO;
using System.Data;
using System.Globalization;

namespace BLL
{
    public class ChiTietHoaDon_BLL
    {
        ConnectDataBase DB = new ConnectDataBase();
        public bool ThemChiTietHoaDon(ChiTietHoaDon_DTO cthd)
        {
            // Values follow the table column order. The money fields are formatted with the
            // invariant culture so a dot reaches SQL as the decimal separator, and TenLoaiPhong is
            // an N'' Unicode literal.
            string sqlQuery = "insert into CHITIETHOADON values('" + Utilities.SqlText(cthd.MaHoaDon) + "','" + Utilities.SqlText(cthd.MaPhong) + "',N'" + Utilities.SqlText(cthd.TenLoaiPhong) + "','" + cthd.SoNgay + "','" + cthd.TienPhong.ToString(CultureInfo.InvariantCulture) + "','" + cthd.DonGia.ToString(CultureInfo.InvariantCulture) + "')";
            if (DB.ThucThiSQL(sqlQuery))
            {
                return true;
            }
            return false;
        }

        public DataTable getListHDReport(string maHD)
        {
            string sqlQuery = "SELECT CHITIETHOADON.MaPhong, PHONG.TenPhong, CHITIETHOADON.SoNgay, CHITIETHOADON.TienPhong, CHITIETHOADON.DonGia FROM CHITIETHOADON JOIN PHONG ON CHITIETHOADON.MaPhong=PHONG.MaPhong WHERE MaHoaDon = '" + Utilities.SqlText(maHD) + "'";
            return DB.LayBangSQL(sqlQuery);
        }
     
    }
}
