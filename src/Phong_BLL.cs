/*
 * Room table access: a list joined with type name, price and guest limit, a raw list, insert, full
 * update, status-only update, delete, existence check and next code with prefix P. Writes return
 * the ThucThiSQL result. Only delete shows a success message.
 */
using DAL;
using DTO;
using System.Data;
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace BLL
{
    public class Phong_BLL
    {
        ConnectDataBase DB = new ConnectDataBase();
        public DataTable LayDanhSachPhong()
        {
            // Because this is an inner join, a room whose MaLoaiPhong has no LOAIPHONG row is left
            // out; LayPhong returns all rooms.
            string sqlQuery = "SELECT PHONG.MaPhong, PHONG.TenPhong, LOAIPHONG.MaLoaiPhong, LOAIPHONG.TenLoaiPhong, LOAIPHONG.DonGia, LOAIPHONG.KhachToiDa, PHONG.TinhTrangPhong, PHONG.GhiChu FROM PHONG INNER JOIN LOAIPHONG ON PHONG.MaLoaiPhong  = LOAIPHONG.MaLoaiPhong";
            return DB.LayBangSQL(sqlQuery);
        }
        public DataTable LayPhong()
        {
            string sqlQuery = "SELECT * FROM PHONG";
            return DB.LayBangSQL(sqlQuery);
        }

        public bool ThemPhong(Phong_DTO ph)
        {
            // TinhTrangPhong is concatenated without SqlText, so it is written through its own
            // ToString. Column order is code, name, type, status, note.
            string sqlQuery = "insert into PHONG values('" + Utilities.SqlText(ph.MaPhong) + "',N'" + Utilities.SqlText(ph.TenPhong) + "','" + Utilities.SqlText(ph.MaLoaiPhong) + "','" + ph.TinhTrangPhong + "',N'" + Utilities.SqlText(ph.GhiChu) + "')";
            if (DB.ThucThiSQL(sqlQuery))
            {
                return true;
            }
            return false;
        }

        public bool SuaPhong(Phong_DTO ph)
        {
            string sqlQuery = "UPDATE PHONG SET TenPhong=N'{0}', MaLoaiPhong='{1}', TinhTrangPhong='{2}', GhiChu=N'{3}' WHERE MaPhong='{4}'";
            // MaPhong in {4} picks the row, and the room code itself is not changed.
            sqlQuery = string.Format(sqlQuery, Utilities.SqlText(ph.TenPhong), Utilities.SqlText(ph.MaLoaiPhong), ph.TinhTrangPhong, Utilities.SqlText(ph.GhiChu), Utilities.SqlText(ph.MaPhong));
            if (DB.ThucThiSQL(sqlQuery))
            {
                return true;
            }
            return false;
        }
        public bool UpdateTinhTrangPhong(Phong_DTO ph)
        {
            string sqlQuery = "UPDATE PHONG SET TinhTrangPhong='{0}' WHERE MaPhong='{1}'";
            // Only TinhTrangPhong changes. PhieuDatPhong_BLL.LayPhongTrong lists a room only while
            // this value is 1.
            sqlQuery = string.Format(sqlQuery, ph.TinhTrangPhong, Utilities.SqlText(ph.MaPhong));
            if (DB.ThucThiSQL(sqlQuery))
            {
                return true;
            }
            return false;
        }

        public bool XoaPhong(string maph)
        {
            string sqlQuery = "DELETE FROM PHONG WHERE MaPhong='" + Utilities.SqlText(maph) + "'";
            if (DB.ThucThiSQL(sqlQuery))
            {
                XtraMessageBox.Show("Xóa thành công!", "Thông tin", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return true;
            }
            return false;
        }

        public bool KiemTra(string maph)
        {
            if (DB.KiemTraTonTai("PHONG", "MaPhong", maph)) return true;
            return false;
        }

        public string NextID()
        {
            // The prefix is one letter, so P0012 loses one character before parsing and gives
            // P0013.
            return Utilities.NextID(DB.GetLastID("PHONG", "MaPhong"), "P", 4);
        }
    }
}
