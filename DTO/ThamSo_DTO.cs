/*
 * Holds the two float settings PhuThu and HeSo, which are read and updated together.
 */
namespace DTO
{
    public class ThamSo_DTO
    {
        public float PhuThu { get; set; }
        public float HeSo { get; set; }
    }
}
