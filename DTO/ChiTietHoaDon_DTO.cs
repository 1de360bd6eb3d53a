/*
 * One invoice line's data; the example stores TienPhong 1500000 for SoNgay 3 at DonGia 500000.
 */
namespace DTO
{
    public class ChiTietHoaDon_DTO
    {
        public string MaHoaDon { get; set; }
        public string MaPhong { get; set; }
        public string TenLoaiPhong { get; set; }
        public int SoNgay { get; set; }
        public float TienPhong { get; set; }
        public float DonGia { get; set; }
    }
}
