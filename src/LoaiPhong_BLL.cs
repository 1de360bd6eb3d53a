/*
 * Room-type table access plus a lookup from a room code to its type: list, read, insert, update,
 * delete, existence check and next code with prefix LP. Write methods return whether ThucThiSQL
 * succeeded. Update and delete also show a message box on success.
 */
using DAL;
using DTO;
using System.Data;
using System.Globalization;
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace BLL
{
    public class LoaiPhong_BLL
    {
        ConnectDataBase DB = new ConnectDataBase();
        public DataTable LayDanhSachLoaiPhong()
        {
            string sqlQuery = "SELECT * FROM LOAIPHONG";
            return DB.LayBangSQL(sqlQuery);
        }

        public DataTable GetLoaiPhongByID(string id)
        {
            string sqlQuery = "SELECT * FROM LOAIPHONG WHERE MaLoaiPhong = '" + Utilities.SqlText(id) + "'";
            return DB.LayBangSQL(sqlQuery);
        }

        public DataTable LayPhong_LoaiPhongByID(string id)
        {
            // This filters on PHONG.MaPhong, which is a room code, not a room-type code. A room
            // whose type row is missing is dropped by the inner join.
            string sqlQuery = "SELECT PHONG.MaPhong, PHONG.MaLoaiPhong, LOAIPHONG.TenLoaiPhong FROM PHONG INNER JOIN LOAIPHONG ON PHONG.MaLoaiPhong = LOAIPHONG.MaLoaiPhong WHERE MaPhong = '"+Utilities.SqlText(id)+"'";
            return DB.LayBangSQL(sqlQuery);
        }

       

        public bool ThemLoaiPhong(LoaiPhong_DTO lph)
        {
            // Column order is code, name, unit price, maximum guests. DonGia uses the invariant
            // culture, so 350000.5 goes out as '350000.5' rather than with a comma.
            string sqlQuery = "insert into LOAIPHONG values('" + Utilities.SqlText(lph.MaLoaiPhong) + "',N'" + Utilities.SqlText(lph.TenLoaiPhong) + "','"+lph.DonGia.ToString(CultureInfo.InvariantCulture)+"','"+lph.KhachToiDa+"')";
            if (DB.ThucThiSQL(sqlQuery))
            {
                return true;
            }
            return false;
        }

        public bool SuaLoaiPhong(LoaiPhong_DTO lph)
        {
            string sqlQuery = "UPDATE LOAIPHONG SET TenLoaiPhong=N'{0}', DonGia='{1}', KhachToiDa='{2}' WHERE MaLoaiPhong='{3}'";
            // Formatting the whole string with the invariant culture keeps DonGia's decimal point
            // a dot. The text fields still go through SqlText.
            sqlQuery = string.Format(CultureInfo.InvariantCulture, sqlQuery, Utilities.SqlText(lph.TenLoaiPhong), lph.DonGia, lph.KhachToiDa ,Utilities.SqlText(lph.MaLoaiPhong));
            if (DB.ThucThiSQL(sqlQuery))
            {
                XtraMessageBox.Show("Sửa loại phòng thành công !", "Thông tin", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return true;
            }
            return false;
        }

        public bool XoaLoaiPhong(string mlph)
        {
            string sqlQuery = "DELETE FROM LOAIPHONG WHERE MaLoaiPhong='" + Utilities.SqlText(mlph) + "'";
            // Only a true result from ThucThiSQL shows the message; otherwise false is returned
            // silently.
            if (DB.ThucThiSQL(sqlQuery))
            {
                XtraMessageBox.Show("Xóa thành công!", "Thông tin", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return true;
            }
            return false;
        }

        public bool KiemTra(string mlph)
        {
            if (DB.KiemTraTonTai("LOAIPHONG", "MaLoaiPhong", mlph)) return true;
            return false;
        }

        public string NextID()
        {
            // For example, a last code LP0009 yields LP0010.
            return Utilities.NextID(DB.GetLastID("LOAIPHONG", "MaLoaiPhong"), "LP", 4);
        }
    }
}
