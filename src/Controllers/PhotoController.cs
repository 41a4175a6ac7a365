/*
 * Exposes image rows from an Entity Framework context as Web API actions that list all images or
 * one user's images newest first, fetch one by id, add, retitle, delete, and like. Each controller
 * instance owns one context, created with the instance and disposed with it, and Put and Delete
 * load their row through GetById on that same context before saving. Delete removes the row first
 * and then deletes the stored file only if its resolved path stays inside the application's upload
 * folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web;
using System.Web.Http;
using Thinktecture.IdentityModel.Tokens;
using SinhVienService.Models;
using Newtonsoft.Json;

namespace SinhVienService.Controllers
{
    public class PhotoController : ApiController
    {
        FAKESHARINGIMAGEEntities db = new FAKESHARINGIMAGEEntities();
        //Lay tat ca hinh anh
        public IEnumerable<Image> Get()
        {
            // Descending Id puts higher Ids first.
            List<Image> listImg = db.Images.OrderByDescending(x => x.Id).ToList();
            return listImg;
        }
        //Lay tat ca hinh anh cua 1 nguoi dung
        public IEnumerable<Image> GetByUser(String user)
        {
            // An unknown user yields an empty list, not an error.
            List<Image> listImg = db.Images.Where(x => x.NguoiDang.Equals(user)).OrderByDescending(x => x.Id).ToList();
            return listImg;
        }
        //Lay hinh anh theo Id cua hinh anh
        public Image GetById(int id)
        {
            Image img = db.Images.FirstOrDefault(x => x.Id == id);
            // Unknown ids become a 404, which also stops Put and Delete before they change
            // anything.
            if (img == null)
            {
                throw new HttpResponseException(HttpStatusCode.NotFound);
            }
            return img;
        }
        //Them hinh anh
        public void Post(string hinhAnh, string tieuDe, string nguoiDang)
        {
            Image img = new Image();
            img.HinhAnh = hinhAnh;
            img.TieuDe = tieuDe;
            // New images start with zero likes; Id is not set here.
            img.LuotLike = 0;
            img.NguoiDang = nguoiDang;
            db.Images.Add(img);
            db.SaveChanges();
        }
        //Cap nhat tieu de hinh anh
        public void Put(int id, string tieude)
        {
            Image img = GetById(id);
            // The entity is tracked by this context, so SaveChanges writes the new title.
            img.TieuDe = tieude;
            db.SaveChanges();
        }
        //Xoa hinh anh
        public void Delete(int id)
        {
            Image img = GetById(id);
            String folder = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "upload"));
            // GetFullPath resolves '..' segments in the stored name, so a name like
            // '../web.config' lands outside upload and fails the check below.
            String path = Path.GetFullPath(Path.Combine(folder, img.HinhAnh));
            // The row is deleted and saved before the file is touched, so a missing file does not
            // block removal.
            db.Images.Remove(img);
            db.SaveChanges();
            if(IsInsideFolder(path, folder) && File.Exists(path))
            {
                File.Delete(path);
            }
        }
        private static bool IsInsideFolder(string path, string folder)
        {
            // Appending the separator stops a sibling such as 'upload2' from matching the prefix
            // 'upload'.
            string prefix = folder.EndsWith(Path.DirectorySeparatorChar.ToString()) ? folder : folder + Path.DirectorySeparatorChar;
            return path.StartsWith(prefix, StringComparison.OrdinalIgnoreCase);
        }
        //Like hinh anh
        public void Like(int id)
        {
            // A single SQL update avoids a load-and-save race between concurrent likes; zero
            // affected rows means no such id, and a NULL count stays NULL.
            if (db.Database.ExecuteSqlCommand("UPDATE Image SET LuotLike = LuotLike + 1 WHERE Id = @p0", id) == 0)
            {
                throw new HttpResponseException(HttpStatusCode.NotFound);
            }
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
