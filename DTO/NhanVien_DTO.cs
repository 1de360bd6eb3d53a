/*
 * Staff record kept in strings, birth date and ChucVu included; accounts point to it through MaNV.
 */
namespace DTO
{
    public class NhanVien_DTO
    {
        public string MaNV { get; set; }
        public string TenNV { get; set; }
        public string GioiTinh { get; set; }
        public string CMND { get; set; }
        public string DiaChi { get; set; }
        public string SDT { get; set; }
        public string NgaySinh { get; set; }
        public string ChucVu { get; set; }
    }
}
