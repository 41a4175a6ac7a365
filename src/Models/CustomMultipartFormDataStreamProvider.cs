/*
 * Saves uploaded multipart files into the given directory under the names the client sent, instead
 * of generated ones.
 */
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;

namespace SinhVienService.Models
{
    public class CustomMultipartFormDataStreamProvider : MultipartFormDataStreamProvider
    {
        public CustomMultipartFormDataStreamProvider(string path) : base(path)
        {
        }

        //Luu file theo ten ma nguoi dung gui len
        public override string GetLocalFileName(HttpContentHeaders headers)
        {
            // Trims surrounding quotes, then keeps only the last path segment, so "docs/a.txt" is
            // saved as a.txt.
            return Path.GetFileName(headers.ContentDisposition.FileName.Trim('"'));
        }
    }
}
