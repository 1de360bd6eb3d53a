/*
 * Plain data pairing a booking ID with one booked room's ID.
 */
namespace DTO
{
    public class ChiTietDatPhong_DTO
    {
        public string MaPD { get; set; }
        public string MaPhong { get; set; }
    }
}
