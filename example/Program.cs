/*
 * Plays one hotel stay through the BLL on a database built from QLKS.sql: setup data first, then a
 * booking of both rooms that moves from waitting to busy to checkout. Room state is changed by
 * hand alongside each status change, and checkout writes an invoice with one line per room. Free
 * rooms, the invoice, its lines and this month's revenue are printed as the run goes.
 */
using System;
using System.Data;
using System.IO;
using BLL;
using DAL;
using DTO;

namespace example
{
    class Program
    {
        static void Main()
        {
            // The script is read from the program's own folder, so QLKS.sql has to sit beside the
            // executable.
            string schema = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "QLKS.sql"));
            // ThucThiSQL reports a DbException as false instead of throwing, so a failed schema
            // run shows only in this printed line.
            Console.WriteLine("Tạo CSDL: " + new ConnectDataBase().ThucThiSQL(schema));

            LoaiPhong_BLL loaiPhong = new LoaiPhong_BLL();
            // NextID is taken before the insert, and lp.MaLoaiPhong is then reused as both rooms'
            // type key.
            LoaiPhong_DTO lp = new LoaiPhong_DTO { MaLoaiPhong = loaiPhong.NextID(), TenLoaiPhong = "Phòng đôi", DonGia = 500000, KhachToiDa = 2 };
            loaiPhong.ThemLoaiPhong(lp);
            Phong_BLL phong = new Phong_BLL();
            Phong_DTO p1 = new Phong_DTO { MaPhong = phong.NextID(), TenPhong = "Phòng 101", MaLoaiPhong = lp.MaLoaiPhong, TinhTrangPhong = 1, GhiChu = "" };
            phong.ThemPhong(p1);
            Phong_DTO p2 = new Phong_DTO { MaPhong = phong.NextID(), TenPhong = "Phòng 102", MaLoaiPhong = lp.MaLoaiPhong, TinhTrangPhong = 1, GhiChu = "" };
            phong.ThemPhong(p2);

            LoaiKhach_BLL loaiKhach = new LoaiKhach_BLL();
            LoaiKhach_DTO lk = new LoaiKhach_DTO { MaLoaiKhach = loaiKhach.NextID(), TenLoaiKhach = "Nội địa", GhiChu = "" };
            loaiKhach.ThemLoaiKhach(lk);
            KhachHang_BLL khachHang = new KhachHang_BLL();
            KhachHang_DTO kh = new KhachHang_DTO { MaKH = khachHang.NextID(), TenKH = "Nguyễn Văn An", GioiTinh = "Nam", CMND = "012345678", DiaChi = "Hà Nội", SDT = "0901234567", NgaySinh = "1990-05-01", MaLoaiKhach = lk.MaLoaiKhach };
            khachHang.ThemKH(kh);

            NhanVien_BLL nhanVien = new NhanVien_BLL();
            NhanVien_DTO nv = new NhanVien_DTO { MaNV = nhanVien.NextID(), TenNV = "Trần Thị Bình", GioiTinh = "Nữ", CMND = "087654321", DiaChi = "Huế", SDT = "0912345678", NgaySinh = "1995-03-02", ChucVu = "Lễ tân" };
            nhanVien.ThemNV(nv);
            TaiKhoan_BLL taiKhoan = new TaiKhoan_BLL();
            taiKhoan.ThemTK(new TaiKhoan_DTO { UserName = "tk" + nv.MaNV, PassWord = "123", MaNV = nv.MaNV, MaQuyen = "2" });
            // checkAccount runs before username and PhanQuyen are read, because C# evaluates the
            // concatenation left to right; the tests show it returning 2 on a match and filling
            // both.
            Console.WriteLine("Đăng nhập: " + taiKhoan.checkAccount("tk" + nv.MaNV, "123") + ", " + taiKhoan.username + ", quyền " + taiKhoan.PhanQuyen);

            PhieuDatPhong_BLL phieuDat = new PhieuDatPhong_BLL();
            ChiTietDatPhong_BLL chiTietDat = new ChiTietDatPhong_BLL();
            In("Phòng trống trước khi đặt:", phieuDat.LayPhongTrong());
            PhieuDatPhong_DTO pd = new PhieuDatPhong_DTO { MaPD = phieuDat.NextID(), MaKH = kh.MaKH, NgayDen = "2026-12-10", NgayDi = "2026-12-13", StatusPD = "waitting", SoNguoi = 2 };
            phieuDat.ThemPhieuDatPhong(pd);
            // Each room gets its own detail row pointing at pd.MaPD, so the booking has to be
            // inserted first.
            chiTietDat.ThemChiTietDatPhong(new ChiTietDatPhong_DTO { MaPD = pd.MaPD, MaPhong = p1.MaPhong });
            chiTietDat.ThemChiTietDatPhong(new ChiTietDatPhong_DTO { MaPD = pd.MaPD, MaPhong = p2.MaPhong });
            In("Phiếu chờ nhận phòng:", phieuDat.getListPhieuDatPhongWaitting());

            pd.StatusPD = "busy";
            phieuDat.updatePhieuDatPhong(pd);
            // Changing StatusPD alone leaves the rooms as they were; LayPhongTrong follows
            // TinhTrangPhong, so both rooms are set to 0 here to drop out of it.
            p1.TinhTrangPhong = p2.TinhTrangPhong = 0;
            phong.UpdateTinhTrangPhong(p1);
            phong.UpdateTinhTrangPhong(p2);
            In("Phòng trống khi khách ở:", phieuDat.LayPhongTrong());

            pd.StatusPD = "checkout";
            phieuDat.updatePhieuDatPhong(pd);
            HoaDon_BLL hoaDon = new HoaDon_BLL();
            // TongTien is entered, not computed: 2 rooms × 3 days × 500000 = 3000000.
            HoaDon_DTO hd = new HoaDon_DTO { MaHoaDon = hoaDon.NextID(), NgayThanhToan = DateTime.Today.ToString("yyyy-MM-dd"), TongTien = 3000000, MaPD = pd.MaPD, MaKH = kh.MaKH };
            hoaDon.ThemHoaDon(hd);
            ChiTietHoaDon_BLL chiTietHD = new ChiTietHoaDon_BLL();
            foreach (Phong_DTO p in new[] { p1, p2 })
            {
                // TienPhong 1500000 is SoNgay 3 × DonGia 500000, typed in rather than derived.
                chiTietHD.ThemChiTietHoaDon(new ChiTietHoaDon_DTO { MaHoaDon = hd.MaHoaDon, MaPhong = p.MaPhong, TenLoaiPhong = lp.TenLoaiPhong, SoNgay = 3, TienPhong = 1500000, DonGia = lp.DonGia });
                // Setting each room back to 1 returns it to LayPhongTrong's list.
                p.TinhTrangPhong = 1;
                phong.UpdateTinhTrangPhong(p);
            }
            In("Phòng trống sau khi trả:", phieuDat.LayPhongTrong());
            In("Hóa đơn:", hoaDon.getListHDReport2(hd.MaHoaDon));
            In("Chi tiết hóa đơn:", chiTietHD.getListHDReport(hd.MaHoaDon));
            // The invoice is dated today, so the current month and year include it.
            In("Doanh thu tháng " + DateTime.Today.ToString("MM/yyyy") + ":", new BaoCaoDoanhThu_BLL().DoanhThuLoaiPhong(DateTime.Today.Month, DateTime.Today.Year));
        }

        static void In(string tieuDe, DataTable TB)
        {
            Console.WriteLine(tieuDe);
            foreach (DataRow row in TB.Rows)
                Console.WriteLine("  " + string.Join(" | ", row.ItemArray));
        }
    }
}
