using System.Web.Http;

namespace PL_WEB_API
{
    /// <summary>
    /// Web API yapılandırması: istemciler (GALROTRO HttpOps) eylemleri {host}/api/{Controller}/{Action} adresine
    /// form gönderisiyle çağırır; bir denetleyicide birden çok parametresiz POST eylemi olduğu için yol eylem adını taşır.
    /// </summary>
    public static class WebApiConfig
    {
        public static void Register(HttpConfiguration config)
        {
            // The action name is part of the route, so renaming a method changes its URL.
            config.Routes.MapHttpRoute(
                name: "DefaultApi",
                routeTemplate: "api/{controller}/{action}/{id}",
                defaults: new { id = RouteParameter.Optional }
            );

            // Sonuçlar JSON döner (istemciler access_token ve IslemSonucu'nu JSON okur); XML biçimleyici kaldırılır.
            config.Formatters.Remove(config.Formatters.XmlFormatter);
            // Ignore drops looping references from the JSON instead of throwing.
            config.Formatters.JsonFormatter.SerializerSettings.ReferenceLoopHandling = Newtonsoft.Json.ReferenceLoopHandling.Ignore;
        }
    }
}
