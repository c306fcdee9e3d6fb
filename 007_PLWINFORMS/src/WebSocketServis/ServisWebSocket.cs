/*
 * Runs one shared WebSocket server on port 3010, registers a WsServerAuth service per requested
 * path and sends text or bytes to that path's sessions. The server and the active-user list are
 * static, so every instance shares them. GetHostByPath and the user-list methods use wssv without
 * a null check, so SocketAc must run first. SendToClients only reaches users already in the list,
 * which each refresh rebuilds from the sessions' "kb" query values.
 */
using WebSocketSharp;
using WebSocketSharp.Server;
using MELVEREX.Entities;
using MELVEREX.Entities.WebSocket;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ZENLIB;
using OBVOTIX.Classes.WebSocketClassLib.WebSocketEntities;
using OBVOTIX.Controllers.WSController;

namespace PL_WINFORMS.WebSocketServis
{
    public class WsServerProvider
    {
        /// <summary>
        /// Passed by reference to every WsServerAuth the service factory builds.
        /// </summary>
        ServisZen frm;
        public WsServerProvider(ServisZen _frm)
        {
            frm = _frm;
        }

        public static WebSocketServer wssv = null;
        public static List<WSKullanici> aktifKullaniciListesi = new List<WSKullanici>();

        public void SocketAc(string path)
        {
            if (wssv == null)
            {
                // Created only once; later calls reuse this server and its port.
                wssv = new WebSocketServer(3010);
            }
            var hedef = wssv.WebSocketServices.Paths.Where(a => a == path).FirstOrDefault();
            // Only a path not yet present is registered, so repeating a path keeps the existing
            // service.
            if (hedef == null)
                wssv.AddWebSocketService<WsServerAuth>(path, new Func<WsServerAuth>(() => new WsServerAuth(ref frm)));
            // Skipping Start when already listening lets a second path join the running server.
            if (!wssv.IsListening)
                wssv.Start();
        }

        public void SocketKapat()
        {
            if (wssv != null)
            {
                // wssv is not cleared here, so a later SocketAc reuses this same instance.
                wssv.Stop();
            }
            else {
                MessageBox.Show("Zaten kapalı");
            }
        }

        public WebSocketServiceHost GetHostByPath(string path)
        {
            // Returns null for an unknown path.
            return wssv.WebSocketServices.Hosts.Where(a => a.Path == path).FirstOrDefault();
        }

        public void AktifKullaniciListesi(string path)
        {
            // Replaces the shared list, so users on other paths drop out of it.
            aktifKullaniciListesi = new List<WSKullanici>();
            var host = GetHostByPath(path);
            foreach (var session in host.Sessions.Sessions)
            {
                var kullanici = JsonConvert.DeserializeObject<WSKullanici>(StringOps.Base64Decode(session.Context.QueryString.Get("kb")));
                // The session ID is attached so SendToClients can match users to live sessions.
                kullanici.SessionID = session.ID;
                aktifKullaniciListesi.Add(kullanici);
            }

        }
        public void AktifKullaniciListesi()
        {
            aktifKullaniciListesi = new List<WSKullanici>();
            foreach(var host in wssv.WebSocketServices.Hosts)
            {
                foreach (var session in host.Sessions.Sessions)
                {
                    var kullanici = JsonConvert.DeserializeObject<WSKullanici>(StringOps.Base64Decode(session.Context.QueryString.Get("kb")));
                    kullanici.SessionID = session.ID;
                    aktifKullaniciListesi.Add(kullanici);
                }
            }
            
        }

        public void SendToClient(string path, string sessionID, string text)
        {
            // Any error, such as a null host for an unknown path, is swallowed and the caller gets
            // no signal.
            try
            {
                var host = GetHostByPath(path);
                host.Sessions.SendTo(text, sessionID);
            }
            catch { }
        }

        public void SendToClients(string path, string text)
        {
            try
            {
                var host = GetHostByPath(path);
                // Keeps listed users whose SessionID matches a session on this host, ignoring
                // case; with listed IDs A and B and host sessions A and C, only A is sent to.
                var bulununanlar = aktifKullaniciListesi.Where(a => host.Sessions.Sessions.Select(b => b.ID.ToLower()).ToList().Contains(a.SessionID.ToLower()))
                .ToList();
                foreach (var i in bulununanlar)
                {
                    host.Sessions.SendTo(text, i.SessionID);
                }
            }
            catch { }

        }

        /// <summary>
        /// Same as the text overload, but sends the bytes as a binary message.
        /// </summary>
        public void SendToClient(string path, string sessionID, byte[] data)
        {
            try
            {
                var host = GetHostByPath(path);
                host.Sessions.SendTo(data, sessionID);
            }
            catch { }
        }

    }
}
