/*
 * Checks the business flows on a freshly seeded database: login results, booking and check-in,
 * checkout with invoicing, settings and revenue reports. Each test builds its state through
 * TroGiup and then asserts on what the BLL returns, down to exact row contents and row order.
 */
using System;
using System.Data;
using BLL;
using DTO;
using Xunit;

namespace tests
{
    // Việc 7-11: đăng nhập, đặt và nhận phòng, trả phòng và hóa đơn, quy định, báo cáo doanh thu
    public class NghiepVuTest
    {
        public NghiepVuTest()
        {
            // xUnit creates a new instance for every test, so each test starts from a rebuilt
            // database.
            TroGiup.TaoCSDL();
        }

        [Fact]
        public void DangNhap()
        {
            Assert.True(new NhanVien_BLL().ThemNV(new NhanVien_DTO { MaNV = "NV0001", TenNV = "Trần Bình" }));
            TaiKhoan_BLL bll = new TaiKhoan_BLL();
            Assert.True(bll.ThemTK(new TaiKhoan_DTO { UserName = "letan", PassWord = "mk", MaNV = "NV0001", MaQuyen = "2" }));
            // checkAccount is expected to give 0 for an unknown user, 1 for a wrong password and 2
            // for a match.
            Assert.Equal(0, bll.checkAccount("khong_co", "mk"));
            Assert.Equal(1, bll.checkAccount("letan", "sai"));
            Assert.Equal(2, bll.checkAccount("letan", "mk"));
            // A successful check leaves PhanQuyen as the account's MaQuyen "2" read as a number,
            // and username as given.
            Assert.Equal(2, bll.PhanQuyen);
            Assert.Equal("letan", bll.username);
        }

        [Fact]
        public void DatVaNhanPhong()
        {
            PhieuDatPhong_BLL bll = new PhieuDatPhong_BLL();
            Assert.Equal(new[] { "P0001", "P0002" }, TroGiup.Cot(bll.LayPhongTrong(), "MaPhong"));
            Assert.Equal("PD0001", bll.NextID());
            TroGiup.DatPhong("waitting");
            // NextID moves from PD0001 to PD0002 only after DatPhong has inserted PD0001.
            Assert.Equal("PD0002", bll.NextID());
            Assert.Equal(new[] { "101", "102" }, TroGiup.Cot(bll.getListPhongDaDat("PD0001"), "TenPhong"));
            Assert.Equal(3, bll.getListPhieuDatByID("PD0001").Rows[0]["SoNguoi"]);
            Assert.Equal("Lê Văn Cường", bll.getListPhieuDatPhongWaitting().Rows[0]["TenKH"]);
            Assert.Empty(bll.getListPhieuDatPhongBusy().Rows);

            Assert.True(bll.updatePhieuDatPhong(new PhieuDatPhong_DTO { MaPD = "PD0001", StatusPD = "busy" }));
            Assert.True(new Phong_BLL().UpdateTinhTrangPhong(new Phong_DTO { MaPhong = "P0001", TinhTrangPhong = 0 }));
            Assert.Empty(bll.getListPhieuDatPhongWaitting().Rows);
            Assert.Equal("PD0001", bll.getListPhieuDatPhongBusy().Rows[0]["MaPD"]);
            // P0002 stays in the free list although its booking is busy, because only P0001's
            // TinhTrangPhong was set to 0.
            Assert.Equal(new[] { "P0002" }, TroGiup.Cot(bll.LayPhongTrong(), "MaPhong"));
        }

        [Fact]
        public void TraPhongVaHoaDon()
        {
            TroGiup.DatPhong("checkout");
            HoaDon_BLL bll = new HoaDon_BLL();
            Assert.Equal("PD0001", bll.getListPhieuDatPhongCheckOut().Rows[0]["MaPD"]);
            Assert.Equal("HD0001", bll.NextID());
            TroGiup.LapHoaDon();
            Assert.True(bll.KiemTra("HD0001"));
            Assert.Equal("HD0002", bll.NextID());
            // The float total 800000.5 comes back exactly as the double 800000.5; the row reads
            // ID, customer name, address, total.
            Assert.Equal(new object[] { "HD0001", "Lê Văn Cường", "Đà Nẵng", 800000.5 }, bll.getListHDReport2("HD0001").Rows[0].ItemArray);
            DataTable chiTiet = new ChiTietHoaDon_BLL().getListHDReport("HD0001");
            Assert.Equal(new[] { "P0001", "P0002" }, TroGiup.Cot(chiTiet, "MaPhong"));
            // Per room: ID, name, SoNgay, TienPhong 300000.5 and DonGia 300000.
            Assert.Equal(new object[] { "P0001", "101", 1, 300000.5, 300000.0 }, chiTiet.Rows[0].ItemArray);
        }

        [Fact]
        public void QuyDinh()
        {
            ThamSo_BLL bll = new ThamSo_BLL();
            // TaoCSDL writes no settings, so 0.25 and 1.5 come from the freshly built database.
            Assert.Equal(0.25f, bll.LayThamSo().PhuThu);
            Assert.Equal(1.5f, bll.LayThamSo().HeSo);
            Assert.True(bll.UpdateQuyDinh(new ThamSo_DTO { PhuThu = 0.3f, HeSo = 2 }));
            Assert.Equal(0.3f, bll.LayThamSo().PhuThu);
            Assert.Equal(2f, bll.LayThamSo().HeSo);
        }

        [Fact]
        public void BaoCaoDoanhThu()
        {
            TroGiup.DatPhong("checkout");
            TroGiup.LapHoaDon();
            // hóa đơn tháng 10 cho P0001: tính vào cả năm, không vào tháng 11
            Assert.True(new HoaDon_BLL().ThemHoaDon(new HoaDon_DTO { MaHoaDon = "HD0002", NgayThanhToan = "2026-10-05", TongTien = 300000, MaPD = "PD0001", MaKH = "KH0001" }));
            Assert.True(new ChiTietHoaDon_BLL().ThemChiTietHoaDon(new ChiTietHoaDon_DTO { MaHoaDon = "HD0002", MaPhong = "P0001", TenLoaiPhong = "Phòng đơn", SoNgay = 1, TienPhong = 300000, DonGia = 300000 }));
            BaoCaoDoanhThu_BLL bll = new BaoCaoDoanhThu_BLL();
            DataTable thang = bll.DoanhThuLoaiPhong(11, 2026);
            // The expected TILE values match each type's share of the month's invoice lines: one
            // line of two each, giving 50.
            Assert.Equal(new object[] { "Phòng đôi", 500000.0, 50.0 }, thang.Rows[0].ItemArray);
            Assert.Equal(new object[] { "Phòng đơn", 300000.5, 50.0 }, thang.Rows[1].ItemArray);
            DataTable tatCa = bll.DoanhThuLoaiPhongRP();
            Assert.Equal(new[] { "Phòng đôi", "Phòng đơn" }, TroGiup.Cot(tatCa, "TenLoaiPhong"));
            // 600000.5 is 300000.5 from HD0001 plus 300000 from HD0002; TILE 200/3 matches two of
            // the three lines being Phòng đơn, checked to 6 decimals.
            Assert.Equal(600000.5, tatCa.Rows[1]["DoanhThu"]);
            Assert.Equal(200.0 / 3, (double)tatCa.Rows[1]["TILE"], 6);
            DataRow thangNam = bll.GetThang_Nam(11, 2026).Rows[0];
            // Convert.ToInt32 accepts the value whether it comes back as a number or as text.
            Assert.Equal(11, Convert.ToInt32(thangNam["Thang"]));
            Assert.Equal(2026, Convert.ToInt32(thangNam["Nam"]));
        }
    }
}
