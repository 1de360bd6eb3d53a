/*
 * Customer record kept in strings, birth date included; MaLoaiKhach holds a customer-type ID,
 * which the tests add first.
 */
namespace DTO
{
    public class KhachHang_DTO
    {
        public string MaKH { get; set; }
        public string TenKH { get; set; }
        public string GioiTinh { get; set; }
        public string CMND { get; set; }
        public string DiaChi { get; set; }
        public string SDT { get; set; }
        public string NgaySinh { get; set; }
        public string MaLoaiKhach { get; set; }
    }
}
