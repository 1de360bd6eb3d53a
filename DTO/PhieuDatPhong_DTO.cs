/*
 * Booking record; StatusPD is text that the example moves from waitting to busy to checkout.
 */
namespace DTO
{
    public class PhieuDatPhong_DTO
    {
        public string MaPD { get; set; }
        public string MaKH { get; set; }
        public string NgayDen { get; set; }
        public string NgayDi { get; set; }
        public string StatusPD { get; set; }
        public int SoNguoi { get; set; }
    }
}
