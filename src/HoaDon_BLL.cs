/*
 * Handles invoices: lists booking slips with status 'checkout' and their customer names, reads one
 * invoice header for a report, inserts an invoice, checks whether an invoice code exists and
 * proposes the next one. NextID reads the last stored code and Utilities.NextID increments it, so
 * HD0004 is followed by HD0005.
 */
using DAL;
using DTO;
using System.Data;
using System.Globalization;
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace BLL
{
    public class HoaDon_BLL
    {
        ConnectDataBase DB = new ConnectDataBase();
        public DataTable getListPhieuDatPhongCheckOut()
        {
            string sqlQuery = "SELECT PHIEUDATPHONG.MaPD, PHIEUDATPHONG.MaKH, KHACHHANG.TenKH, PHIEUDATPHONG.SoNguoi, PHIEUDATPHONG.NgayDen, PHIEUDATPHONG.NgayDi, PHIEUDATPHONG.StatusPD FROM PHIEUDATPHONG INNER JOIN KHACHHANG ON PHIEUDATPHONG.MaKH = KHACHHANG.MaKH WHERE StatusPD = 'checkout'";
            return DB.LayBangSQL(sqlQuery);
        }
        public DataTable getListHDReport2(string maHD)
        {
            string sqlQuery = "SELECT HOADON.MaHoaDon , KHACHHANG.TenKH , KHACHHANG.DiaChi , HOADON.TongTien FROM HOADON INNER JOIN KHACHHANG ON HOADON.MaKH = KHACHHANG.MaKH WHERE MaHoaDon = '" + Utilities.SqlText(maHD) + "'";
            return DB.LayBangSQL(sqlQuery);
        }

        public bool ThemHoaDon(HoaDon_DTO hd)
        {
            // Values go in column order: code, payment date, total, booking slip, customer. The
            // total uses the invariant culture so its decimal separator is a dot.
            string sqlQuery = "insert into HOADON values('" + Utilities.SqlText(hd.MaHoaDon) + "','" + Utilities.SqlText(hd.NgayThanhToan) + "','" + hd.TongTien.ToString(CultureInfo.InvariantCulture) + "','" + Utilities.SqlText(hd.MaPD) + "','"+Utilities.SqlText(hd.MaKH)+"')";
            if (DB.ThucThiSQL(sqlQuery))
            {
                return true;
            }
            return false;
        }

        public bool KiemTra(string mahd)
        {
            if (DB.KiemTraTonTai("HOADON", "MaHoaDon", mahd)) return true;
            return false;
        }

        public string NextID()
        {
            return Utilities.NextID(DB.GetLastID("HOADON", "MaHoaDon"), "HD", 4);
        }
    }
}
