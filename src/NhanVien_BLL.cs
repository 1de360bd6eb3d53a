/*
 * Employee table access: list all, insert, update, delete, check a code and propose the next code
 * with prefix NV. SQL is built with string.Format from SqlText-escaped values. Update and delete
 * show a success box when ThucThiSQL returns true; insert does not.
 */
using DAL;
using System.Data;
using DTO;
using DevExpress.XtraEditors;
using System.Windows.Forms;


namespace BLL
{
    public class NhanVien_BLL
    {
        ConnectDataBase DB = new ConnectDataBase();

        public DataTable LayDanhSachNV()
        {
            string sqlQuery = string.Format("SELECT * FROM NHANVIEN");
            return DB.LayBangSQL(sqlQuery);
        }

        public bool ThemNV(NhanVien_DTO nv)
        {
            // The named columns fix the placeholder order. TenNV and DiaChi use N'' literals; the
            // other fields use plain ones.
            string sqlQuery = "INSERT INTO NHANVIEN (MaNV, TenNV,  GioiTinh, CMND, DiaChi, SDT, NgaySinh, ChucVu) VALUES ('{0}', N'{1}', '{2}', '{3}', N'{4}', '{5}', '{6}', '{7}')";
            sqlQuery = string.Format(sqlQuery, Utilities.SqlText(nv.MaNV), Utilities.SqlText(nv.TenNV), Utilities.SqlText(nv.GioiTinh), Utilities.SqlText(nv.CMND), Utilities.SqlText(nv.DiaChi), Utilities.SqlText(nv.SDT), Utilities.SqlText(nv.NgaySinh), Utilities.SqlText(nv.ChucVu));
            if (DB.ThucThiSQL(sqlQuery))
            {
                return true;
            }
            return false;
        }

        public bool SuaNV(NhanVien_DTO nv)
        {
            string sqlQuery = "UPDATE NHANVIEN SET  TenNV=N'{0}', GioiTinh='{1}', CMND='{2}', DiaChi=N'{3}', SDT='{4}', NgaySinh='{5}', ChucVu='{6}' WHERE MaNV='{7}'";
            // MaNV is the last argument because {7} is the WHERE key; the code itself is not
            // updated.
            sqlQuery = string.Format(sqlQuery, Utilities.SqlText(nv.TenNV), Utilities.SqlText(nv.GioiTinh), Utilities.SqlText(nv.CMND), Utilities.SqlText(nv.DiaChi), Utilities.SqlText(nv.SDT), Utilities.SqlText(nv.NgaySinh), Utilities.SqlText(nv.ChucVu), Utilities.SqlText(nv.MaNV));
            if (DB.ThucThiSQL(sqlQuery))
            {
                XtraMessageBox.Show("Sửa thành công !", "Thông tin", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return true;
            }
            return false;
        }

        public bool XoaNV(string MaNV)
        {
            string sqlQuery = "DELETE FROM NHANVIEN WHERE MaNV='" + Utilities.SqlText(MaNV) + "'";
            if (DB.ThucThiSQL(sqlQuery))
            {
                XtraMessageBox.Show("Xóa thành công!", "Thông tin", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return true;
            }
            return false;
        }

        public bool KiemTraMNV(string kh)
        {
            // The argument is matched against NHANVIEN.MaNV.
            if (DB.KiemTraTonTai("NHANVIEN", "MaNV", kh)) return true;
            return false;
        }

        public string NextID()
        {
            // For example, a last code NV0099 yields NV0100: 100 is below 10^3, so one leading
            // zero is added.
            return Utilities.NextID(DB.GetLastID("NHANVIEN", "MaNV"), "NV", 4);
        }
    }
}
