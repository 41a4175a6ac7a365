/*
 * Entity for one image row; HinhAnh holds the file name under upload, LuotLike a nullable like
 * count.
 */
namespace SinhVienService.Models
{
    using System;
    
    public partial class Image
    {
        public int Id { get; set; }
        public string HinhAnh { get; set; }
        public string TieuDe { get; set; }
        public Nullable<int> LuotLike { get; set; }
        public string NguoiDang { get; set; }
    }
}
