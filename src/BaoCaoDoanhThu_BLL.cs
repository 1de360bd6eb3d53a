/*
 * Builds revenue-by-room-type tables from paid invoices joined to their detail rows, through the
 * ConnectDataBase helper. One query is limited to a month and year, one covers every invoice, and
 * a third returns the month and year only if that period has a paid invoice.
 */
using System.Linq;
using System.Data;
using DAL;
namespace BLL
{
    public class BaoCaoDoanhThu_BLL
    {
        ConnectDataBase DB = new ConnectDataBase();
        public DataTable DoanhThuLoaiPhong(int thang, int nam)
        {
            // TILE is each room type's share of detail rows, not of revenue: the window SUM adds
            // the per-group counts, so 3 rows of type A and 1 of type B give A = 75.00 and B =
            // 25.00.
            string sqlQuery = "select CHITIETHOADON.TenLoaiPhong,SUM(CHITIETHOADON.TienPhong) AS DoanhThu, (convert(numeric(10,2),count(CHITIETHOADON.TenLoaiPhong))/convert(numeric(10,2),SUM(count(CHITIETHOADON.TenLoaiPhong)) OVER ())) * 100 AS TILE FROM HOADON JOIN CHITIETHOADON ON HOADON.MaHoaDon = CHITIETHOADON.MaHoaDon WHERE MONTH(HOADON.NgayThanhToan) = '" + thang + "' AND YEAR(HOADON.NgayThanhToan) = '" + nam + "' GROUP BY TenLoaiPhong";
            return DB.LayBangSQL(sqlQuery);
        }
        public DataTable DoanhThuLoaiPhongRP()
        {
            // With no date filter, the denominator is a subquery that counts every CHITIETHOADON
            // row.
            string sqlQuery = "select CHITIETHOADON.TenLoaiPhong as TenLoaiPhong,SUM(CHITIETHOADON.TienPhong) AS DoanhThu,(convert(numeric(10,2),count(CHITIETHOADON.TenLoaiPhong))/(Select convert(numeric(10,2),count(CHITIETHOADON.TenLoaiPhong)) from CHITIETHOADON)) * 100 AS TILE FROM HOADON JOIN CHITIETHOADON ON HOADON.MaHoaDon = CHITIETHOADON.MaHoaDon GROUP BY TenLoaiPhong";
            return DB.LayBangSQL(sqlQuery);
        }
        public DataTable GetThang_Nam(int thang, int nam)
        {
            // An empty table means no invoice was paid in that month and year.
            string sqlQuery = "select TOP (1) MONTH(HOADON.NgayThanhToan) AS Thang,YEAR(HOADON.NgayThanhToan) AS Nam FROM HOADON WHERE MONTH(HOADON.NgayThanhToan) = '"+ thang + "' AND YEAR(HOADON.NgayThanhToan) = '"+ nam + "' ";
            return DB.LayBangSQL(sqlQuery);
        }
    }
}
