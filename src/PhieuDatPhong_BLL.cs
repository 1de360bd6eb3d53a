/*
 * Booking-slip access: lists free rooms with their type data, reads one slip's dates and guest
 * count, lists slips by status with customer names, and lists the rooms on a slip. It also inserts
 * a slip, changes its status and proposes codes with prefix PD. Status is plain text compared
 * exactly, so 'waitting' and 'busy' must match what ThemPhieuDatPhong and updatePhieuDatPhong
 * store.
 */
using DAL;
using DTO;
using System.Data;

namespace BLL
{
    public class PhieuDatPhong_BLL
    {
        ConnectDataBase DB = new ConnectDataBase();

        public DataTable LayPhongTrong()
        {
            // Only rooms with TinhTrangPhong = 1 are listed; Phong_BLL.UpdateTinhTrangPhong sets
            // that value.
            string sqlQuery = "SELECT PHONG.MaPhong, PHONG.TenPhong, LOAIPHONG.MaLoaiPhong, LOAIPHONG.TenLoaiPhong, LOAIPHONG.KhachToiDa, LOAIPHONG.DonGia FROM PHONG INNER JOIN LOAIPHONG ON PHONG.MaLoaiPhong  = LOAIPHONG.MaLoaiPhong WHERE TinhTrangPhong = 1";
            return DB.LayBangSQL(sqlQuery);
        }

        public DataTable getListPhieuDatByID(string mpd)
        {
            string sqlQuery = "SELECT NgayDen, NgayDi, SoNguoi FROM PHIEUDATPHONG WHERE MaPD = '" + Utilities.SqlText(mpd) + "'";
            return DB.LayBangSQL(sqlQuery);
        }

        public DataTable getListPhieuDatPhongWaitting()
        {
            string sqlQuery = "SELECT PHIEUDATPHONG.MaPD, PHIEUDATPHONG.MaKH, KHACHHANG.TenKH, PHIEUDATPHONG.SoNguoi, PHIEUDATPHONG.NgayDen, PHIEUDATPHONG.NgayDi, PHIEUDATPHONG.StatusPD FROM PHIEUDATPHONG INNER JOIN KHACHHANG ON PHIEUDATPHONG.MaKH = KHACHHANG.MaKH WHERE StatusPD = 'waitting'";
            return DB.LayBangSQL(sqlQuery);
        }

        public DataTable getListPhieuDatPhongBusy()
        {
            string sqlQuery = "SELECT PHIEUDATPHONG.MaPD, PHIEUDATPHONG.MaKH, KHACHHANG.TenKH, PHIEUDATPHONG.SoNguoi, PHIEUDATPHONG.NgayDen, PHIEUDATPHONG.NgayDi, PHIEUDATPHONG.StatusPD FROM PHIEUDATPHONG INNER JOIN KHACHHANG ON PHIEUDATPHONG.MaKH = KHACHHANG.MaKH WHERE StatusPD = 'busy'";
            return DB.LayBangSQL(sqlQuery);
        }

        public DataTable getListPhongDaDat(string mpd)
        {
            // The join adds the room name and type code. A slip with no CHITIETDATPHONG rows gives
            // an empty table.
            string sqlQuery = "SELECT CHITIETDATPHONG.MaPD, CHITIETDATPHONG.MaPhong, PHONG.TenPhong, PHONG.MaLoaiPhong FROM CHITIETDATPHONG INNER JOIN PHONG ON CHITIETDATPHONG.MaPhong = PHONG.MaPhong WHERE MaPD = '" + Utilities.SqlText(mpd) + "'";
            return DB.LayBangSQL(sqlQuery);
        }
        public string NextID()
        {
            return Utilities.NextID(DB.GetLastID("PHIEUDATPHONG", "MaPD"), "PD", 4);
        }

        public bool ThemPhieuDatPhong(PhieuDatPhong_DTO pdp)
        {
            // Values follow the table column order, with SoNguoi last. The dates are passed as
            // strings, so their text must be in a format SQL Server can convert.
            string sqlQuery = "insert into PHIEUDATPHONG values('" + Utilities.SqlText(pdp.MaPD) + "','" + Utilities.SqlText(pdp.MaKH) + "','" + Utilities.SqlText(pdp.NgayDen) + "','" + Utilities.SqlText(pdp.NgayDi) + "','" + Utilities.SqlText(pdp.StatusPD) + "','" + pdp.SoNguoi + "')";
            if (DB.ThucThiSQL(sqlQuery))
            {
                return true;
            }
            return false;
        }
        public bool updatePhieuDatPhong(PhieuDatPhong_DTO pdp)
        {
            string sqlQuery = "UPDATE PHIEUDATPHONG SET StatusPD='{0}' WHERE MaPD='{1}'";
            // Only StatusPD changes. MaPD picks the row, and the DTO's other fields are ignored.
            sqlQuery = string.Format(sqlQuery, Utilities.SqlText(pdp.StatusPD), Utilities.SqlText(pdp.MaPD));
            if (DB.ThucThiSQL(sqlQuery))
            {
                return true;
            }
            return false;
        }
    }
}
