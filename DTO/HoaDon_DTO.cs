/*
 * Invoice data; the example writes NgayThanhToan as a yyyy-MM-dd string and TongTien as a float.
 */
namespace DTO
{
    public class HoaDon_DTO
    {
        public string MaHoaDon { get; set; }
        public string NgayThanhToan { get; set; }
        public float TongTien { get; set; }
        public string MaPD { get; set; }
        public string MaKH { get; set; }
    }
}
