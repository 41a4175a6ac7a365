/*
 * Accepts multipart uploads into the application's upload folder and returns each saved file's
 * name, public URL and size in kilobytes, and also lists a user's five newest images. The upload
 * action returns a task that continues the multipart read, so the file descriptions are built only
 * after the provider has finished reading the content.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Web;
using System.Web.Http;
using SinhVienService.Models;

namespace SinhVienService.Controllers
{
    public class ValuesController : ApiController
    {
        FAKESHARINGIMAGEEntities db = new FAKESHARINGIMAGEEntities();
        //Upload file hinh anh
        public Task<IEnumerable<FileDesc>> Post()
        {

            var folderName = "upload";
            var PATH = HttpContext.Current.Server.MapPath("~/" + folderName);
            var rootUrl = Request.RequestUri.AbsoluteUri.Replace(Request.RequestUri.AbsolutePath, String.Empty);

            if (Request.Content.IsMimeMultipartContent())
            {
                var streamProvider = new CustomMultipartFormDataStreamProvider(PATH);

                var task = Request.Content.ReadAsMultipartAsync(streamProvider).ContinueWith<IEnumerable<FileDesc>>(t =>
                {

                    // A failed or cancelled read becomes a 500 response.
                    if (t.IsFaulted || t.IsCanceled)
                    {
                        throw new HttpResponseException(HttpStatusCode.InternalServerError);
                    }

                    // Select is deferred, so each FileInfo is read when the result is enumerated.
                    var fileInfo = streamProvider.FileData.Select(i =>
                    {
                        var info = new FileInfo(i.LocalFileName);
                        // Integer division: 1500 bytes reports 1, under 1024 reports 0.
                        return new FileDesc(info.Name, rootUrl + "/" + folderName  + "/" + info.Name, (info.Length / 1024));
                    });
                    return fileInfo;

                });

                return task;
            }
            else
            {
                // Non-multipart requests are answered with 406.
                throw new HttpResponseException(Request.CreateResponse(HttpStatusCode.NotAcceptable, "This request is not properly formatted"));
            }
        }
        //Lay 5 hinh anh moi cua 1 nguoi dung
        public IEnumerable<Image> Get5Image(string user)
        {
            // Ordering happens before Take, so these are the five highest Ids.
            List<Image> listImg = db.Images.Where(x => x.NguoiDang.Equals(user)).OrderByDescending(x => x.Id).Take(5).ToList();
            return listImg;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                db.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
