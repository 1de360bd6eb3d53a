/*
 * Customer table access: list all, read one with its customer-type name, insert, update, delete,
 * check a code and propose the next code with prefix KH. Each write builds SQL text with
 * Utilities.SqlText escaping and returns whether ThucThiSQL succeeded. Update and delete also show
 * a DevExpress success message; insert does not.
 */
using DAL;
using DTO;
using System.Data;
using DevExpress.XtraEditors;
using System.Windows.Forms;


namespace BLL
{
    public class KhachHang_BLL
    {
        ConnectDataBase DB = new ConnectDataBase();

        public DataTable LayDanhSachKH()
        {
            string sqlQuery = string.Format("SELECT * FROM KHACHHANG");
            return DB.LayBangSQL(sqlQuery);
        }

        public DataTable getKhachHangByID(string ID)
        {
            // The inner join drops a customer whose MaLoaiKhach has no LOAIKHACH row, so an
            // existing customer can come back as an empty table.
            string sqlQuery = string.Format("SELECT KHACHHANG.MaKH, KHACHHANG.TenKH, LOAIKHACH.TenLoaiKhach, KHACHHANG.GioiTinh, KHACHHANG.CMND, KHACHHANG.DiaChi, KHACHHANG.SDT FROM KHACHHANG INNER JOIN LOAIKHACH ON KHACHHANG.MaLoaiKhach = LOAIKHACH.MaLoaiKhach WHERE MaKH = '{0}'", Utilities.SqlText(ID));
            return DB.LayBangSQL(sqlQuery);
        }

        public bool ThemKH(KhachHang_DTO kh)
        {
            // Because the columns are named, the value order must match this list rather than the
            // table order. Name and address use N'' literals to keep non-ASCII text.
            string sqlQuery = "INSERT INTO KHACHHANG (MaKH, TenKH,  GioiTinh, CMND, DiaChi, SDT, NgaySinh, MaLoaiKhach) VALUES ('{0}', N'{1}', '{2}', '{3}', N'{4}', '{5}', '{6}', '{7}')";
            sqlQuery = string.Format(sqlQuery, Utilities.SqlText(kh.MaKH), Utilities.SqlText(kh.TenKH), Utilities.SqlText(kh.GioiTinh), Utilities.SqlText(kh.CMND), Utilities.SqlText(kh.DiaChi), Utilities.SqlText(kh.SDT), Utilities.SqlText(kh.NgaySinh), Utilities.SqlText(kh.MaLoaiKhach));
            if (DB.ThucThiSQL(sqlQuery))
            {
                return true;
            }
            return false;
        }

        public bool SuaKH(KhachHang_DTO kh)
        {
            // The code in {7} picks the row, and MaKH itself is never changed by this update.
            string sqlQuery = "UPDATE KHACHHANG SET  TenKH=N'{0}', GioiTinh='{1}', CMND='{2}', DiaChi=N'{3}', SDT='{4}', NgaySinh='{5}', MaLoaiKhach='{6}' WHERE MaKH='{7}'";
            sqlQuery = string.Format(sqlQuery, Utilities.SqlText(kh.TenKH), Utilities.SqlText(kh.GioiTinh), Utilities.SqlText(kh.CMND), Utilities.SqlText(kh.DiaChi), Utilities.SqlText(kh.SDT), Utilities.SqlText(kh.NgaySinh), Utilities.SqlText(kh.MaLoaiKhach), Utilities.SqlText(kh.MaKH));
            if (DB.ThucThiSQL(sqlQuery))
            {
                // The message appears only on success; on failure the method returns false without
                // one.
                XtraMessageBox.Show("Sửa thành công !", "Thông tin", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return true;
            }
            return false;
        }

        public bool XoaKH(string MaKH)
        {
            string sqlQuery = "DELETE FROM KHACHHANG WHERE MaKH='" + Utilities.SqlText(MaKH) + "'";
            if (DB.ThucThiSQL(sqlQuery))
            {
                XtraMessageBox.Show("Xóa thành công!", "Thông tin", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return true;
            }
            return false;
        }

        public bool KiemTraMKH(string kh)
        {
            if (DB.KiemTraTonTai("KHACHHANG", "MaKH", kh)) return true;
            return false;
        }

        public string NextID()
        {
            return Utilities.NextID(DB.GetLastID("KHACHHANG", "MaKH"), "KH", 4);
        }
    }
}
