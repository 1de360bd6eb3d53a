/*
 * Room-type record with a float DonGia and an integer KhachToiDa beside its string ID and name.
 */
namespace DTO
{
    public class LoaiPhong_DTO
    {
        public string MaLoaiPhong { get; set; }
        public string TenLoaiPhong { get; set; }
        public float DonGia { get; set; }
        public int KhachToiDa { get; set; }
    }
}
