/*
 * Pins down rules the flows rely on: ID numbering past nine, refused duplicate inserts and in-use
 * deletes that leave the data untouched, text with apostrophes and Vietnamese letters kept
 * exactly, and empty reports for months without invoices.
 */
using BLL;
using DTO;
using Xunit;

namespace tests
{
    // Các quy tắc mà các việc dựa vào
    public class QuyTacTest
    {
        public QuyTacTest()
        {
            TroGiup.TaoCSDL();
        }

        [Fact]
        public void NextID_SauXX0009_LaXX0010()
        {
            LoaiKhach_BLL bll = new LoaiKhach_BLL();
            Assert.True(bll.ThemLoaiKhach(new LoaiKhach_DTO { MaLoaiKhach = "LK0009", TenLoaiKhach = "VIP", GhiChu = "" }));
            // After LK0009 comes LK0010: the number carries into the next digit and stays four
            // digits wide.
            Assert.Equal("LK0010", bll.NextID());
        }

        [Fact]
        public void ThemTrungMa_TraVeFalse_KhongDoiGi()
        {
            Phong_BLL bll = new Phong_BLL();
            Assert.False(bll.ThemPhong(new Phong_DTO { MaPhong = "P0001", TenPhong = "999", MaLoaiPhong = "LP0002", TinhTrangPhong = 0, GhiChu = "" }));
            // The refused insert changed neither P0001's row nor the count of two rooms.
            Assert.Equal(new object[] { "P0001", "101", "LP0001", 1, "" }, bll.LayPhong().Rows[0].ItemArray);
            Assert.Equal(2, bll.LayPhong().Rows.Count);
        }

        [Fact]
        public void XoaLoaiPhongDangDung_TraVeFalse_KhongXoa()
        {
            LoaiPhong_BLL bll = new LoaiPhong_BLL();
            // P0001 still uses LP0001, so the delete is expected to fail and the type to remain.
            Assert.False(TroGiup.DongThongBao(() => bll.XoaLoaiPhong("LP0001")));
            Assert.True(bll.KiemTra("LP0001"));
        }

        [Fact]
        public void ChuoiCoDauNhayVaTiengViet_GiuNguyen()
        {
            // An apostrophe ends a SQL string literal unless it is doubled, so this name and
            // address check that text survives the round trip unchanged.
            string ten = "Nhà O'Brien – Đặng Thị Ánh";
            KhachHang_BLL bll = new KhachHang_BLL();
            Assert.True(bll.ThemKH(new KhachHang_DTO { MaKH = "KH0002", TenKH = ten, DiaChi = "Phố 'Cổ'", MaLoaiKhach = "LK0001" }));
            Assert.Equal(ten, bll.getKhachHangByID("KH0002").Rows[0]["TenKH"]);
            Assert.Equal("Phố 'Cổ'", bll.getKhachHangByID("KH0002").Rows[0]["DiaChi"]);
        }

        [Fact]
        public void BaoCao_ThangKhongCoHoaDon_KhongCoDong()
        {
            TroGiup.DatPhong("checkout");
            TroGiup.LapHoaDon();
            BaoCaoDoanhThu_BLL bll = new BaoCaoDoanhThu_BLL();
            Assert.Empty(bll.DoanhThuLoaiPhong(10, 2026).Rows);
            Assert.Empty(bll.DoanhThuLoaiPhong(11, 2025).Rows);
            Assert.Empty(bll.GetThang_Nam(3, 2026).Rows);
        }
    }
}
