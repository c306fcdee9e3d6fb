/*
 * At application start, registers the Web API configuration first and then runs the program's own
 * startup routine.
 */
using System.Web;
using System.Web.Http;

namespace PL_WEB_API
{
    public class WebApiApplication : HttpApplication
    {
        protected void Application_Start()
        {
            GlobalConfiguration.Configure(WebApiConfig.Register);
            UygulamaBaslangic.Baslat();
        }
    }
}
