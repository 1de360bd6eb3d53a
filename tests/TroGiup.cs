using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BLL;
using DAL;
using DTO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace tests
{
    static class TroGiup
    {
        // CSDL mới từ DAL/QLKS.sql cho mỗi test
        public static void TaoCSDL()
        {
            File.Delete("QLKS_test.db");
            Assert.True(new ConnectDataBase().ThucThiSQL(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "QLKS.sql"))));
        }

        public static DataTable Bang(string sql)
        {
            return new ConnectDataBase().LayBangSQL(sql);
        }

        // Sửa, xóa mở hộp thông báo: một Timer của WinForms đóng nó
        public static bool DongThongBao(Func<bool> goi)
        {
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Close(); };
                timer.Start();
                return goi();
            }
        }

        // hai loại phòng, hai phòng trống, một loại khách, một khách hàng
        public static void ThemDuLieuMau()
        {
            LoaiPhong_BLL loaiPhong = new LoaiPhong_BLL();
            Assert.True(loaiPhong.ThemLoaiPhong(new LoaiPhong_DTO { MaLoaiPhong = "LP0001", TenLoaiPhong = "Phòng đơn", DonGia = 300000, KhachToiDa = 1 }));
            Assert.True(loaiPhong.ThemLoaiPhong(new LoaiPhong_DTO { MaLoaiPhong = "LP0002", TenLoaiPhong = "Phòng đôi", DonGia = 500000, KhachToiDa = 2 }));
            Phong_BLL phong = new Phong_BLL();
            Assert.True(phong.ThemPhong(new Phong_DTO { MaPhong = "P0001", TenPhong = "101", MaLoaiPhong = "LP0001", TinhTrangPhong = 1, GhiChu = "" }));
            Assert.True(phong.ThemPhong(new Phong_DTO { MaPhong = "P0002", TenPhong = "102", MaLoaiPhong = "LP0002", TinhTrangPhong = 1, GhiChu = "" }));
            Assert.True(new LoaiKhach_BLL().ThemLoaiKhach(new LoaiKhach_DTO { MaLoaiKhach = "LK0001", TenLoaiKhach = "Nội địa", GhiChu = "" }));
            Assert.True(new KhachHang_BLL().ThemKH(new KhachHang_DTO { MaKH = "KH0001", TenKH = "Lê Văn Cường", GioiTinh = "Nam", CMND = "1", DiaChi = "Đà Nẵng", SDT = "2", NgaySinh = "1990-01-01", MaLoaiKhach = "LK0001" }));
        }
    }
}
