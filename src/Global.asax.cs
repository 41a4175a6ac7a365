using System.Web;
using System.Web.Http;

namespace SinhVienService
{
    public class WebApiApplication : HttpApplication
    {
        //Dang ky route mac dinh cua Web API
        protected void Application_Start()
        {
            GlobalConfiguration.Configure(config => config.Routes.MapHttpRoute("DefaultApi", "api/{controller}/{id}", new { id = RouteParameter.Optional }));
        }
    }
}
