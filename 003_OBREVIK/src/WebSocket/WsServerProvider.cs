/*
 * Runs one shared WebSocketServer on port 9320 with a service at /m320, and wraps session lookups
 * and sends. The server lives in a static field, so every provider instance uses the same server,
 * and SocketAc must run before the other methods read it. The client listing joins live sessions
 * to BLL_SABIT.kullaniciListesi by the user ID in each session's query string. The send methods
 * address sessions by ID and swallow send exceptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using WebSocketSharp.Server;
using OBREVIK.Base;
using Newtonsoft.Json;
using MELVEREX.Model;

namespace OBREVIK.WebSocket
{
    public class WsServerProvider
    {
        /// <summary>
        /// Shared by all instances and null until SocketAc creates it.
        /// </summary>
        public static WebSocketServer wssv;

        public void SocketAc()
        {
            // The server is built on the first call, and later calls reuse it.
            if (wssv == null)
            {
                wssv = new WebSocketServer(9320);
            }
            
            // The service is added only when /m320 is not registered yet, so repeated calls keep a
            // single service at that path.
            if (wssv.WebSocketServices.Paths.Where(a => a == "/m320").FirstOrDefault() == null)
            {
                wssv.AddWebSocketService<WsServerAuth>("/m320");
            }

            try
            {
                wssv.Start();
            }
            catch (Exception)
            {
                // If starting fails, the ASP.NET application domain is unloaded, so the
                // application starts again in a fresh domain with new static state.
                HttpRuntime.UnloadAppDomain();
            }
        }

        public WebSocketServiceHost GetHostByPath(string path)
        {
            return wssv.WebSocketServices.Hosts.Where(a => a.Path == path).FirstOrDefault();
        }

        public List<WsMmxClient> AktifKullaniciListesi(string path)
        {
            var sonuc = new List<WsMmxClient>();

            // The path must name a registered service, because GetHostByPath returns null
            // otherwise.
            var sessions = GetHostByPath(path).Sessions.Sessions;

            foreach (var session in sessions)
            {
                // Each session must carry a numeric user ID in its kb query parameter. Otherwise
                // Int32.Parse throws and ends the whole listing.
                var kullaniciID = Int32.Parse(session.Context.QueryString.Get("kb"));
                // Sessions whose user ID is not in the cached user list are left out.
                var mmxClient = BLL_SABIT.kullaniciListesi.Where(a => a.ID == kullaniciID).FirstOrDefault();
                if (mmxClient != null)
                {
                    // A JSON round trip copies the user's properties into WsMmxClient, which then
                    // gets the session ID and handshake key used for sending.
                    var mmxClientWs = JsonConvert.DeserializeObject<WsMmxClient>(JsonConvert.SerializeObject(mmxClient));

                    mmxClientWs.SESSION_ID = session.ID;
                    mmxClientWs.WEB_SOCKET_KEY = session.Context.SecWebSocketKey;

                    sonuc.Add(mmxClientWs);
                }
            }

            return sonuc;
        }

        public void AktifKullaniciListesi()
        {
        }

        /// <summary>
        /// Any failure, such as an unknown path or session, is swallowed, so the caller is never
        /// told about a message that was not delivered.
        /// </summary>
        public void SendToClient(string path, string sessionID, string text)
        {
            try
            {
                GetHostByPath(path).Sessions.SendTo(text, sessionID);
            }
            catch (Exception)
            {
                
            }
        }

        public void SendToClients(string path, string text)
        {
        }

        public void SendToClients(List<WsMmxClient> kullaniciListesi, string text)
        {
            try
            {
                // Always uses the /m320 host, so each client's SESSION_ID must belong to that
                // host.
                var host = GetHostByPath("/m320");

                foreach (var kullanici in kullaniciListesi)
                {
                    // A try block for each client stops one failed send from blocking delivery to
                    // the rest of the list.
                    try
                    {
                        host.Sessions.SendTo(text, kullanici.SESSION_ID);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Sends binary data, with the same silent handling of failures as the text version.
        /// </summary>
        public void SendToClient(string path, string sessionID, byte[] data)
        {
            try
            {
                GetHostByPath(path).Sessions.SendTo(data, sessionID);
            }
            catch (Exception)
            {

            }
        }
    }
}
