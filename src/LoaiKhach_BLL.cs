/*
 * Customer-type table access: list, read by code, insert, update, delete, existence check and next
 * code with prefix LK. Writes escape text through Utilities.SqlText and return the ThucThiSQL
 * result. Update and delete show a success message box only when that result is true.
 */
using DAL;
using DTO;
using System.Data;
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace BLL
{
    public class LoaiKhach_BLL
    {
        ConnectDataBase DB = new ConnectDataBase();

        public DataTable LayDanhSachLoaiKhach()
        {
            string sqlQuery = "SELECT * FROM LOAIKHACH";
            return DB.LayBangSQL(sqlQuery);
        }
        public DataTable GetLoaiKhachByID(string id)
        {
            // An unknown or empty code gives an empty table.
            string sqlQuery = "SELECT * FROM LOAIKHACH Where MaLoaiKhach ='" + Utilities.SqlText(id) + "' ";
            return DB.LayBangSQL(sqlQuery);
        }

        public bool ThemLoaiKhach(LoaiKhach_DTO lk)
        {
            // The insert relies on the table's column order: code, name, note. Name and note are
            // N'' literals so Unicode text is kept.
            string sqlQuery = "insert into LOAIKHACH values('" + Utilities.SqlText(lk.MaLoaiKhach) + "',N'" + Utilities.SqlText(lk.TenLoaiKhach) + "',N'" + Utilities.SqlText(lk.GhiChu) + "')";
            if (DB.ThucThiSQL(sqlQuery))
            {
                return true;
            }
            return false;
        }

        public bool SuaLoaiKhach(LoaiKhach_DTO lk)
        {
            string sqlQuery = "UPDATE LOAIKHACH SET TenLoaiKhach=N'{0}', GhiChu=N'{1}' WHERE MaLoaiKhach='{2}'";
            // MaLoaiKhach is the last argument because {2} is the WHERE key; the code itself is
            // not changed.
            sqlQuery = string.Format(sqlQuery, Utilities.SqlText(lk.TenLoaiKhach), Utilities.SqlText(lk.GhiChu), Utilities.SqlText(lk.MaLoaiKhach));
            if (DB.ThucThiSQL(sqlQuery))
            {
                XtraMessageBox.Show("Sửa loại khách thành công !", "Thông tin", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return true;
            }
            return false;
        }

        public bool XoaLoaiKhach(string mlk)
        {
            string sqlQuery = "DELETE FROM LOAIKHACH WHERE MaLoaiKhach='" + Utilities.SqlText(mlk) + "'";
            // A false result from ThucThiSQL returns false without any message.
            if (DB.ThucThiSQL(sqlQuery))
            {
                XtraMessageBox.Show("Xóa thành công!", "Thông tin", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return true;
            }
            return false;
        }

        public bool KiemTra(string mlk)
        {
            if (DB.KiemTraTonTai("LOAIKHACH", "MaLoaiKhach", mlk)) return true;
            return false;
        }

        public string NextID()
        {
            // If GetLastID gives null or an empty string, the first code produced is LK0001.
            return Utilities.NextID(DB.GetLastID("LOAIKHACH", "MaLoaiKhach"), "LK", 4);
        }
    }
}
