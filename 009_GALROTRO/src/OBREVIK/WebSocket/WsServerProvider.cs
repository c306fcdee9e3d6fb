/*
 * Owns one secure WebSocket server, held in a static field that all instances share, and sends
 * JSON-serialized messages to sessions of the /CRM service. SocketAc has to run first, because the
 * other methods look up the /CRM host through that server. Send failures are swallowed, so one
 * broken connection does not stop delivery to the rest.
 */
using Newtonsoft.Json;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using WebSocketSharp;
using WebSocketSharp.Server;
using GALROTRO.Business;
using GALROTRO.WebSocket;
using OBVOTIX.Model;

namespace OBREVIK.WebSocket
{
    public class WsServerProvider
    {
        public static WebSocketServer wssv;

        /// <summary>
        /// Creates the server only once, with TLS 1.2 and a certificate from WsSunucuAyarlari, and
        /// adds /CRM only when it is not registered yet, so repeated calls add nothing. If Start
        /// throws, the web application's domain is unloaded, and ASP.NET starts it again on a later
        /// request.
        /// </summary>
        public void SocketAc()
        {
            if (wssv == null)
            {
                wssv = new WebSocketServer(WsSunucuAyarlari.Adres, WsSunucuAyarlari.Port, true);
                wssv.SslConfiguration.EnabledSslProtocols = System.Security.Authentication.SslProtocols.Tls12;
                wssv.SslConfiguration.ServerCertificate = new System.Security.Cryptography.X509Certificates.X509Certificate2(WsSunucuAyarlari.SertifikaYolu, WsSunucuAyarlari.SertifikaSifresi);
            }
            string path = wssv.WebSocketServices.Paths.Where(a => a == "/CRM").FirstOrDefault();
            if (path == null) wssv.AddWebSocketService<WsServerAuth>("/CRM");
            try
            {
                wssv.Start();
            }
            catch (System.Exception) { System.Web.HttpRuntime.UnloadAppDomain(); }
        }
        public WebSocketServiceHost GetHostByPath(string path)
        {
            // Returns null when no host has that path.
            return wssv.WebSocketServices.Hosts.Where(a => a.Path == path).FirstOrDefault();
        }
        /// <summary>
        /// Builds the list from each open session's auth parameter rather than from
        /// wsOnlinePersoneller, so the fields that OnOpen sets are not filled in.
        /// </summary>
        public List<TBL_PERSONEL> GetOnlineSessions()
        {
            List<TBL_PERSONEL> result = new List<TBL_PERSONEL>();
            WebSocketServiceHost webSocketServiceHost = GetHostByPath("/CRM");
            foreach (IWebSocketSession item in webSocketServiceHost.Sessions.Sessions)
            {
                result.Add(JsonConvert.DeserializeObject<TBL_PERSONEL>(System.Text.Encoding.UTF8.GetString(System.Convert.FromBase64String(item.Context.QueryString.Get("auth")))));
            }
            return result;
        }
        public void SendToClient(string sessionID, object wsMessage)
        {
            try
            {
                WebSocketServiceHost webSocketServiceHost = GetHostByPath("/CRM");
                webSocketServiceHost.Sessions.SendTo(JsonConvert.SerializeObject(wsMessage), sessionID);
            }
            catch { }
        }

        /// <summary>
        /// The inner try keeps one failed send from ending the loop; the outer one covers a missing
        /// /CRM host.
        /// </summary>
        public void SendToClients(List<TBL_PERSONEL> kullaniciListesi, object wsMessage)
        {
            try
            {
                WebSocketServiceHost webSocketServiceHost = GetHostByPath("/CRM");
                foreach (TBL_PERSONEL item in kullaniciListesi)
                {
                    try
                    {
                        webSocketServiceHost.Sessions.SendTo(JsonConvert.SerializeObject(wsMessage), item.SESSION_ID);
                    }
                    catch { }
                }
            }
            catch { }
        }
    }
}
