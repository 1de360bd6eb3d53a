/*
 * Exercises add, read, edit and delete for room types, rooms, customer types, customers, staff and
 * accounts on a freshly seeded database. Each test checks the returned flags, rows read back with
 * their column order, the next generated ID and existence checks after a delete. Edits and deletes
 * run under TroGiup.DongThongBao, which closes any dialog they show so the run is not blocked.
 */
using BLL;
using DTO;
using Xunit;

namespace tests
{
    // Việc 1-6: loại phòng, phòng, loại khách, khách hàng, nhân viên, tài khoản
    public class DanhMucTest
    {
        public DanhMucTest()
        {
            TroGiup.TaoCSDL();
        }

        [Fact]
        public void LoaiPhong()
        {
            LoaiPhong_BLL bll = new LoaiPhong_BLL();
            Assert.Equal(new[] { "LP0001", "LP0002" }, TroGiup.Cot(bll.LayDanhSachLoaiPhong(), "MaLoaiPhong"));
            // LayPhong_LoaiPhongByID takes a room ID: P0002 maps to LP0002, Phòng đôi.
            Assert.Equal("Phòng đôi", bll.LayPhong_LoaiPhongByID("P0002").Rows[0]["TenLoaiPhong"]);
            // After the seeded LP0001 and LP0002, NextID gives LP0003.
            Assert.Equal("LP0003", bll.NextID());
            Assert.True(bll.ThemLoaiPhong(new LoaiPhong_DTO { MaLoaiPhong = "LP0003", TenLoaiPhong = "VIP", DonGia = 900000.5f, KhachToiDa = 4 }));
            // Under vi-VN, the float 900000.5 must come back as 900000.5 and not lose its fraction
            // to the comma decimal separator.
            Assert.Equal(900000.5, bll.GetLoaiPhongByID("LP0003").Rows[0]["DonGia"]);
            Assert.True(TroGiup.DongThongBao(() => bll.SuaLoaiPhong(new LoaiPhong_DTO { MaLoaiPhong = "LP0003", TenLoaiPhong = "Gia đình", DonGia = 800000.5f, KhachToiDa = 5 })));
            // A whole row reads as ID, name, DonGia as a double and KhachToiDa as an int.
            Assert.Equal(new object[] { "LP0003", "Gia đình", 800000.5, 5 }, bll.GetLoaiPhongByID("LP0003").Rows[0].ItemArray);
            Assert.True(TroGiup.DongThongBao(() => bll.XoaLoaiPhong("LP0003")));
            Assert.False(bll.KiemTra("LP0003"));
            Assert.True(bll.KiemTra("LP0002"));
        }

        [Fact]
        public void Phong()
        {
            Phong_BLL bll = new Phong_BLL();
            // One row per room, each carrying its type's name.
            Assert.Equal(new[] { "Phòng đơn", "Phòng đôi" }, TroGiup.Cot(bll.LayDanhSachPhong(), "TenLoaiPhong"));
            Assert.Equal("P0003", bll.NextID());
            Assert.True(bll.SuaPhong(new Phong_DTO { MaPhong = "P0001", TenPhong = "201", MaLoaiPhong = "LP0002", TinhTrangPhong = 1, GhiChu = "Hướng biển" }));
            // Only MaPhong and TinhTrangPhong are set here, yet the next assertion expects the
            // other fields set by SuaPhong to be kept.
            Assert.True(bll.UpdateTinhTrangPhong(new Phong_DTO { MaPhong = "P0001", TinhTrangPhong = 0 }));
            Assert.Equal(new object[] { "P0001", "201", "LP0002", 0, "Hướng biển" }, bll.LayPhong().Rows[0].ItemArray);
            // P0002 has no bookings in this test, so the delete is expected to succeed.
            Assert.True(TroGiup.DongThongBao(() => bll.XoaPhong("P0002")));
            Assert.False(bll.KiemTra("P0002"));
            Assert.True(bll.KiemTra("P0001"));
        }

        [Fact]
        public void LoaiKhach()
        {
            LoaiKhach_BLL bll = new LoaiKhach_BLL();
            // NextID gives LK0002 after the seeded LK0001.
            Assert.True(bll.ThemLoaiKhach(new LoaiKhach_DTO { MaLoaiKhach = bll.NextID(), TenLoaiKhach = "Nước ngoài", GhiChu = "" }));
            Assert.Equal(new[] { "Nội địa", "Nước ngoài" }, TroGiup.Cot(bll.LayDanhSachLoaiKhach(), "TenLoaiKhach"));
            Assert.True(TroGiup.DongThongBao(() => bll.SuaLoaiKhach(new LoaiKhach_DTO { MaLoaiKhach = "LK0002", TenLoaiKhach = "Quốc tế", GhiChu = "Hộ chiếu" })));
            Assert.Equal(new object[] { "LK0002", "Quốc tế", "Hộ chiếu" }, bll.GetLoaiKhachByID("LK0002").Rows[0].ItemArray);
            Assert.True(TroGiup.DongThongBao(() => bll.XoaLoaiKhach("LK0002")));
            Assert.False(bll.KiemTra("LK0002"));
            Assert.True(bll.KiemTra("LK0001"));
        }

        [Fact]
        public void KhachHang()
        {
            KhachHang_BLL bll = new KhachHang_BLL();
            Assert.True(bll.ThemKH(new KhachHang_DTO { MaKH = bll.NextID(), TenKH = "Phạm Dung", NgaySinh = "1985-07-20", MaLoaiKhach = "LK0001" }));
            Assert.Equal(new[] { "KH0001", "KH0002" }, TroGiup.Cot(bll.LayDanhSachKH(), "MaKH"));
            Assert.True(TroGiup.DongThongBao(() => bll.SuaKH(new KhachHang_DTO { MaKH = "KH0002", TenKH = "Phạm Dung", GioiTinh = "Nữ", CMND = "3", DiaChi = "Huế", SDT = "5", NgaySinh = "1985-07-20", MaLoaiKhach = "LK0001" })));
            // The row has no birth date or type ID: its third value is the type's name, Nội địa.
            Assert.Equal(new object[] { "KH0002", "Phạm Dung", "Nội địa", "Nữ", "3", "Huế", "5" }, bll.getKhachHangByID("KH0002").Rows[0].ItemArray);
            Assert.True(TroGiup.DongThongBao(() => bll.XoaKH("KH0002")));
            Assert.False(bll.KiemTraMKH("KH0002"));
            Assert.True(bll.KiemTraMKH("KH0001"));
        }

        [Fact]
        public void NhanVien()
        {
            NhanVien_BLL bll = new NhanVien_BLL();
            // NextID is read again after each insert, so the two staff get NV0001 and NV0002.
            foreach (string ten in new[] { "Trần Bình", "Võ Hoa" })
                Assert.True(bll.ThemNV(new NhanVien_DTO { MaNV = bll.NextID(), TenNV = ten, NgaySinh = "1995-03-02", ChucVu = "Lễ tân" }));
            Assert.Equal(new[] { "NV0001", "NV0002" }, TroGiup.Cot(bll.LayDanhSachNV(), "MaNV"));
            Assert.True(TroGiup.DongThongBao(() => bll.SuaNV(new NhanVien_DTO { MaNV = "NV0002", TenNV = "Võ Hoa", NgaySinh = "1995-03-02", ChucVu = "Quản lý" })));
            // Only NV0002's ChucVu changed; NV0001 still reads Lễ tân.
            Assert.Equal(new[] { "Lễ tân", "Quản lý" }, TroGiup.Cot(bll.LayDanhSachNV(), "ChucVu"));
            // NV0001 has no account in this test, so deleting it is expected to succeed.
            Assert.True(TroGiup.DongThongBao(() => bll.XoaNV("NV0001")));
            Assert.False(bll.KiemTraMNV("NV0001"));
            Assert.True(bll.KiemTraMNV("NV0002"));
        }

        [Fact]
        public void TaiKhoan()
        {
            // The accounts below refer to NV0001, so that staff member is added first; both
            // accounts share it.
            Assert.True(new NhanVien_BLL().ThemNV(new NhanVien_DTO { MaNV = "NV0001", TenNV = "Trần Bình" }));
            TaiKhoan_BLL bll = new TaiKhoan_BLL();
            Assert.True(bll.ThemTK(new TaiKhoan_DTO { UserName = "admin", PassWord = "1", MaNV = "NV0001", MaQuyen = "1" }));
            Assert.True(bll.ThemTK(new TaiKhoan_DTO { UserName = "letan", PassWord = "2", MaNV = "NV0001", MaQuyen = "2" }));
            Assert.Equal(new[] { "admin", "letan" }, TroGiup.Cot(bll.LayDanhSachTK(), "UserName"));
            Assert.True(TroGiup.DongThongBao(() => bll.SuaTK(new TaiKhoan_DTO { UserName = "letan", PassWord = "moi", MaNV = "NV0001", MaQuyen = "1" })));
            // MaQuyen, passed as the string "1", reads back as the int 1.
            Assert.Equal(new object[] { "letan", "moi", "NV0001", 1 }, bll.LayDanhSachTKByUser("letan").Rows[0].ItemArray);
            Assert.True(TroGiup.DongThongBao(() => bll.XoaTK("admin")));
            Assert.False(bll.KiemTraTK("admin"));
            Assert.True(bll.KiemTraTK("letan"));
        }
    }
}
