/*
 * Room record; the example sets TinhTrangPhong to 1 while free and 0 while occupied.
 */
namespace DTO
{
    public class Phong_DTO
    {
        public string MaPhong { get; set; }
        public string TenPhong { get; set; }
        public string MaLoaiPhong { get; set; }
        public int TinhTrangPhong { get; set; }
        public string GhiChu { get; set; }
    }
}
