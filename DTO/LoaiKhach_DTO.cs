/*
 * Customer-type record: ID, name and a note, all strings.
 */
namespace DTO
{
    public class LoaiKhach_DTO
    {
        public string MaLoaiKhach { get; set; }
        public string TenLoaiKhach { get; set; }
        public string GhiChu { get; set; }
    }
}
