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
            TroGiup.TaoCSDL();
            TroGiup.ThemDuLieuMau();
        }

        // phiếu PD0001 của KH0001 cho P0001 và P0002, rồi đến trạng thái đã cho
        static void DatPhong(string trangThai)
        {
            PhieuDatPhong_BLL bll = new PhieuDatPhong_BLL();
            Assert.True(bll.ThemPhieuDatPhong(new PhieuDatPhong_DTO { MaPD = "PD0001", MaKH = "KH0001", NgayDen = "2026-11-02", NgayDi = "2026-11-05", StatusPD = "waitting", SoNguoi = 3 }));
            Assert.True(new ChiTietDatPhong_BLL().ThemChiTietDatPhong(new ChiTietDatPhong_DTO { MaPD = "PD0001", MaPhong = "P0001" }));
            Assert.True(new ChiTietDatPhong_BLL().ThemChiTietDatPhong(new ChiTietDatPhong_DTO { MaPD = "PD0001", MaPhong = "P0002" }));
            if (trangThai != "waitting") Assert.True(bll.updatePhieuDatPhong(new PhieuDatPhong_DTO { MaPD = "PD0001", StatusPD = trangThai }));
        }

        // hóa đơn HD0001 ngày 2026-11-05: P0001 (Phòng đơn) và P0002 (Phòng đôi)
        static void LapHoaDon()
        {
            Assert.True(new HoaDon_BLL().ThemHoaDon(new HoaDon_DTO { MaHoaDon = "HD0001", NgayThanhToan = "2026-11-05", TongTien = 2400000, MaPD = "PD0001", MaKH = "KH0001" }));
            ChiTietHoaDon_BLL cthd = new ChiTietHoaDon_BLL();
            Assert.True(cthd.ThemChiTietHoaDon(new ChiTietHoaDon_DTO { MaHoaDon = "HD0001", MaPhong = "P0001", TenLoaiPhong = "Phòng đơn", SoNgay = 3, TienPhong = 900000, DonGia = 300000 }));
            Assert.True(cthd.ThemChiTietHoaDon(new ChiTietHoaDon_DTO { MaHoaDon = "HD0001", MaPhong = "P0002", TenLoaiPhong = "Phòng đôi", SoNgay = 3, TienPhong = 1500000, DonGia = 500000 }));
        }

        [Fact]
        public void DangNhap()
        {
            Assert.True(new NhanVien_BLL().ThemNV(new NhanVien_DTO { MaNV = "NV0001", TenNV = "Trần Bình" }));
            TaiKhoan_BLL bll = new TaiKhoan_BLL();
            Assert.True(bll.ThemTK(new TaiKhoan_DTO { UserName = "letan", PassWord = "mk", MaNV = "NV0001", MaQuyen = "2" }));
            Assert.Equal(0, bll.checkAccount("khong_co", "mk"));
            Assert.Equal(1, bll.checkAccount("letan", "sai"));
            Assert.Equal(2, bll.checkAccount("letan", "mk"));
            Assert.Equal(2, bll.PhanQuyen);
            Assert.Equal("letan", bll.username);
        }

        [Fact]
        public void DatVaNhanPhong()
        {
            PhieuDatPhong_BLL bll = new PhieuDatPhong_BLL();
            Assert.Equal(2, bll.LayPhongTrong().Rows.Count);
            Assert.Equal("PD0001", bll.NextID());
            DatPhong("waitting");
            Assert.Equal("PD0002", bll.NextID());
            DataTable phong = bll.getListPhongDaDat("PD0001");
            Assert.Equal(new object[] { "PD0001", "P0002", "102", "LP0002" }, phong.Rows[1].ItemArray);
            Assert.Equal(2, phong.Rows.Count);
            Assert.Equal(3, bll.getListPhieuDatByID("PD0001").Rows[0]["SoNguoi"]);
            Assert.Equal("Lê Văn Cường", bll.getListPhieuDatPhongWaitting().Rows[0]["TenKH"]);
            Assert.Empty(bll.getListPhieuDatPhongBusy().Rows);

            Assert.True(bll.updatePhieuDatPhong(new PhieuDatPhong_DTO { MaPD = "PD0001", StatusPD = "busy" }));
            Assert.True(new Phong_BLL().UpdateTinhTrangPhong(new Phong_DTO { MaPhong = "P0001", TinhTrangPhong = 0 }));
            Assert.Empty(bll.getListPhieuDatPhongWaitting().Rows);
            Assert.Equal("PD0001", bll.getListPhieuDatPhongBusy().Rows[0]["MaPD"]);
            Assert.Equal("P0002", bll.LayPhongTrong().Rows[0]["MaPhong"]);
            Assert.Single(bll.LayPhongTrong().Rows);
        }

        [Fact]
        public void TraPhongVaHoaDon()
        {
            DatPhong("checkout");
            HoaDon_BLL bll = new HoaDon_BLL();
            Assert.Equal("PD0001", bll.getListPhieuDatPhongCheckOut().Rows[0]["MaPD"]);
            Assert.Equal("HD0001", bll.NextID());
            LapHoaDon();
            Assert.True(bll.KiemTra("HD0001"));
            Assert.Equal("HD0002", bll.NextID());
            Assert.Equal(new object[] { "HD0001", "Lê Văn Cường", "Đà Nẵng", 2400000.0 }, bll.getListHDReport2("HD0001").Rows[0].ItemArray);
            DataTable chiTiet = new ChiTietHoaDon_BLL().getListHDReport("HD0001");
            Assert.Equal(2, chiTiet.Rows.Count);
            Assert.Equal(new object[] { "P0002", "102", 3, 1500000.0, 500000.0 }, chiTiet.Rows[1].ItemArray);
        }

        [Fact]
        public void QuyDinh()
        {
            ThamSo_BLL bll = new ThamSo_BLL();
            ThamSo_DTO ts = bll.LayThamSo();
            Assert.Equal(0.25f, ts.PhuThu);
            Assert.Equal(1.5f, ts.HeSo);
            Assert.True(bll.UpdateQuyDinh(new ThamSo_DTO { PhuThu = 0.3f, HeSo = 2 }));
            ts = bll.LayThamSo();
            Assert.Equal(0.3f, ts.PhuThu);
            Assert.Equal(2f, ts.HeSo);
        }

        [Fact]
        public void BaoCaoDoanhThu()
        {
            DatPhong("checkout");
            LapHoaDon();
            BaoCaoDoanhThu_BLL bll = new BaoCaoDoanhThu_BLL();
            foreach (DataTable TB in new[] { bll.DoanhThuLoaiPhong(11, 2026), bll.DoanhThuLoaiPhongRP() })
            {
                Assert.Equal(2, TB.Rows.Count);
                Assert.Equal(new object[] { "Phòng đôi", 2400000.0, 50.0 }, TB.Rows[0].ItemArray);
            }
            DataRow thang = bll.GetThang_Nam(11, 2026).Rows[0];
            Assert.Equal(11, System.Convert.ToInt32(thang["Thang"]));
            Assert.Equal(2026, System.Convert.ToInt32(thang["Nam"]));
        }
    }
}
