/*
 * Account table access and login checking. checkAccount loads the row for a username through
 * LayDanhSachTKByUser and compares the password text exactly. On a match it stores the role and
 * username in the PhanQuyen and username properties of this instance, so those values are read
 * from the same object after a successful check. The other methods list, insert, update, delete
 * and test accounts, with a message box on a successful update or delete.
 */
using System;
using DAL;
using DTO;
using System.Data;
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace BLL
{
    public class TaiKhoan_BLL
    {
        ConnectDataBase DB = new ConnectDataBase();
        public DataTable LayDanhSachTK()
        {
            string sqlQuery = string.Format("SELECT * FROM TAIKHOAN");
            return DB.LayBangSQL(sqlQuery);
        }

        // tìm kiếm tài khoản theo username
        public DataTable LayDanhSachTKByUser(string Username)
        {
            string sqlQuery = string.Format("SELECT * FROM TAIKHOAN WHERE UserName = '{0}'", Utilities.SqlText(Username));
            return DB.LayBangSQL(sqlQuery);
        }

        public bool ThemTK(TaiKhoan_DTO tk)
        {
            // Column order is username, password, employee code, role code.
            string sqlQuery = "insert into TAIKHOAN values('" + Utilities.SqlText(tk.UserName) + "','" + Utilities.SqlText(tk.PassWord) + "','" + Utilities.SqlText(tk.MaNV) + "','" + Utilities.SqlText(tk.MaQuyen) + "')";
            if (DB.ThucThiSQL(sqlQuery))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Holds MaQuyen from the last successful checkAccount. It is 0 until then, and a failed
        /// check leaves it unchanged.
        /// </summary>
        private int phanquyen;
        public int PhanQuyen
        {
            get { return phanquyen; }
            set { phanquyen = value; }
        }

        private string ten_tk;
        public string username
        {
            get { return ten_tk; }
            set { ten_tk = value; }
        }

        /// <summary>
        /// Returns 0 when no row has this username, 1 when the password differs and 2 on a match;
        /// only 2 updates PhanQuyen and username.
        /// </summary>
        public int checkAccount(string taikhoan, string matkhau)
        {
            DataTable TB = LayDanhSachTKByUser(taikhoan);
            if (TB.Rows.Count == 0) //k tồn tại
                return 0;
            else if (matkhau != TB.Rows[0]["PassWord"].ToString()) //tk ok nhưng mk sai
                return 1;
            else
            {
                PhanQuyen = Convert.ToInt32(TB.Rows[0]["MaQuyen"]);
                username = TB.Rows[0]["UserName"].ToString();
                return 2;
            }
        }

        public bool SuaTK(TaiKhoan_DTO tk)
        {
            // Placeholder {0} serves both the new value and the WHERE key, so the row is found by
            // tk.UserName and the UserName column keeps that same value.
            string sqlQuery = "UPDATE TAIKHOAN SET  UserName=N'{0}', PassWord='{1}', MaNV='{2}', MaQuyen='{3}' WHERE UserName='{0}'";
            sqlQuery = string.Format(sqlQuery, Utilities.SqlText(tk.UserName), Utilities.SqlText(tk.PassWord), Utilities.SqlText(tk.MaNV),Utilities.SqlText(tk.MaQuyen));
            if (DB.ThucThiSQL(sqlQuery))
            {
                XtraMessageBox.Show("Sửa thành công !", "Thông tin", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return true;
            }
            return false;
        }

        public bool XoaTK(string username)
        {
            string sqlQuery = "DELETE FROM TAIKHOAN WHERE UserName='" + Utilities.SqlText(username) + "'";
            if (DB.ThucThiSQL(sqlQuery))
            {
                XtraMessageBox.Show("Xóa thành công!", "Thông tin", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return true;
            }
            return false;
        }

        public bool KiemTraTK(string tk)
        {
            // The username is passed as is, and KiemTraTonTai does the lookup.
            if (DB.KiemTraTonTai("TAIKHOAN", "UserName", tk)) return true;
            return false;
        }
    }
}
