/*
 * Login account tied to a staff ID; MaQuyen holds the role as text.
 */
namespace DTO
{
    public class TaiKhoan_DTO
    {
        public string UserName { get; set; }
        public string PassWord { get; set; }
        public string MaNV { get; set; }
        public string MaQuyen { get; set; }
    }
}
