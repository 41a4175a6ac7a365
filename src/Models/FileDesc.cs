/*
 * Holds a file's name, URL and size, all filled in by the constructor and still writable
 * afterwards.
 */
namespace SinhVienService.Models
{
    public class FileDesc
    {
        public string Name { get; set; }
        public string Url { get; set; }
        public long Size { get; set; }

        public FileDesc(string name, string url, long size)
        {
            Name = name;
            Url = url;
            Size = size;
        }
    }
}
