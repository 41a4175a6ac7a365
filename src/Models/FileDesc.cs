namespace SinhVienService.Models
{
    public class FileDesc
    {
        public string Name { get; set; }
        public string Path { get; set; }
        public long Size { get; set; }

        public FileDesc(string name, string path, long size)
        {
            Name = name;
            Path = path;
            Size = size;
        }
    }
}
