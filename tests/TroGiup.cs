/*
 * Builds the known state each test starts from: a database recreated from the schema script and
 * seeded, optionally followed by a booking and an invoice. Every test deletes and rebuilds the
 * same file, so the assembly attribute turns off parallel runs. Two small aids serve the
 * assertions: closing dialogs opened during a call, and reading a column as strings.
 */
using System;
using System.Data;
using System.Globalization;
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
        // CSDL mới từ DAL/QLKS.sql, với hai loại phòng, hai phòng trống, một loại khách, một khách hàng;
        // chạy như trên máy tiếng Việt, có dấu phẩy thập phân
        public static void TaoCSDL()
        {
            // This culture formats 900000.5 as 900000,5; it applies to the current thread only, so
            // every test's constructor sets it again through TaoCSDL.
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("vi-VN");
            // File.Delete does not throw when the file is missing, so a first run works too.
            File.Delete("QLKS_test.db");
            Assert.True(new ConnectDataBase().ThucThiSQL(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "QLKS.sql"))));
            LoaiPhong_BLL loaiPhong = new LoaiPhong_BLL();
            Assert.True(loaiPhong.ThemLoaiPhong(new LoaiPhong_DTO { MaLoaiPhong = "LP0001", TenLoaiPhong = "Phòng đơn", DonGia = 300000, KhachToiDa = 1 }));
            Assert.True(loaiPhong.ThemLoaiPhong(new LoaiPhong_DTO { MaLoaiPhong = "LP0002", TenLoaiPhong = "Phòng đôi", DonGia = 500000, KhachToiDa = 2 }));
            Phong_BLL phong = new Phong_BLL();
            Assert.True(phong.ThemPhong(new Phong_DTO { MaPhong = "P0001", TenPhong = "101", MaLoaiPhong = "LP0001", TinhTrangPhong = 1, GhiChu = "" }));
            Assert.True(phong.ThemPhong(new Phong_DTO { MaPhong = "P0002", TenPhong = "102", MaLoaiPhong = "LP0002", TinhTrangPhong = 1, GhiChu = "" }));
            Assert.True(new LoaiKhach_BLL().ThemLoaiKhach(new LoaiKhach_DTO { MaLoaiKhach = "LK0001", TenLoaiKhach = "Nội địa", GhiChu = "" }));
            Assert.True(new KhachHang_BLL().ThemKH(new KhachHang_DTO { MaKH = "KH0001", TenKH = "Lê Văn Cường", DiaChi = "Đà Nẵng", NgaySinh = "1990-01-01", MaLoaiKhach = "LK0001" }));
        }

        // phiếu PD0001 của KH0001 cho P0001 và P0002, rồi đến trạng thái đã cho
        public static void DatPhong(string trangThai)
        {
            PhieuDatPhong_BLL bll = new PhieuDatPhong_BLL();
            // The booking is always inserted as waitting and only then moved to the requested
            // status.
            Assert.True(bll.ThemPhieuDatPhong(new PhieuDatPhong_DTO { MaPD = "PD0001", MaKH = "KH0001", NgayDen = "2026-11-02", NgayDi = "2026-11-05", StatusPD = "waitting", SoNguoi = 3 }));
            foreach (string maPhong in new[] { "P0001", "P0002" })
                Assert.True(new ChiTietDatPhong_BLL().ThemChiTietDatPhong(new ChiTietDatPhong_DTO { MaPD = "PD0001", MaPhong = maPhong }));
            if (trangThai != "waitting") Assert.True(bll.updatePhieuDatPhong(new PhieuDatPhong_DTO { MaPD = "PD0001", StatusPD = trangThai }));
        }

        // hóa đơn HD0001 ngày 2026-11-05 cho phiếu PD0001: P0001 (Phòng đơn) và P0002 (Phòng đôi)
        public static void LapHoaDon()
        {
            // TongTien 800000.5 is the sum of the two lines below, 300000.5 + 500000; the .5 lets
            // tests see that fractions survive.
            Assert.True(new HoaDon_BLL().ThemHoaDon(new HoaDon_DTO { MaHoaDon = "HD0001", NgayThanhToan = "2026-11-05", TongTien = 800000.5f, MaPD = "PD0001", MaKH = "KH0001" }));
            ChiTietHoaDon_BLL cthd = new ChiTietHoaDon_BLL();
            // TienPhong 300000.5 differs from DonGia 300000 so report assertions can tell the two
            // columns apart.
            Assert.True(cthd.ThemChiTietHoaDon(new ChiTietHoaDon_DTO { MaHoaDon = "HD0001", MaPhong = "P0001", TenLoaiPhong = "Phòng đơn", SoNgay = 1, TienPhong = 300000.5f, DonGia = 300000 }));
            Assert.True(cthd.ThemChiTietHoaDon(new ChiTietHoaDon_DTO { MaHoaDon = "HD0001", MaPhong = "P0002", TenLoaiPhong = "Phòng đôi", SoNgay = 1, TienPhong = 500000, DonGia = 500000 }));
        }

        // Sửa, xóa mở hộp thông báo: một Timer của WinForms đóng nó
        public static bool DongThongBao(Func<bool> goi)
        {
            // A WinForms Timer ticks on the calling thread, and those ticks are delivered while a
            // modal dialog pumps messages inside goi.
            using (Timer timer = new Timer { Interval = 100 })
            {
                // The open forms are copied with ToList first, because closing a form removes it
                // from Application.OpenForms during the loop.
                timer.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Close(); };
                timer.Start();
                // Returning inside using disposes the timer once goi returns, so no tick outlives
                // the call.
                return goi();
            }
        }

        public static string[] Cot(DataTable TB, string cot)
        {
            // Each cell goes through ToString, so DBNull gives "" and numbers use the current
            // vi-VN culture, in the table's row order.
            return TB.Rows.Cast<DataRow>().Select(r => r[cot].ToString()).ToArray();
        }
    }
}
