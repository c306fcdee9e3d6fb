/*
 * Handles each WebSocket connection on the /CRM path and keeps BLL_PERSONEL.wsOnlinePersoneller in
 * step with the open connections. A client identifies itself through the auth query parameter,
 * which holds Base64 text of UTF-8 JSON describing a TBL_PERSONEL. Opening a connection replaces
 * any older one for the same ID, messages are relayed to the users they name, and a close or an
 * error removes the user and broadcasts the updated list.
 */
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Text;
using WebSocketSharp;
using WebSocketSharp.Net.WebSockets;
using WebSocketSharp.Server;
using GALROTRO.Business;
using GALROTRO.WebSocket;
using OBVOTIX.Model;

namespace OBREVIK.WebSocket
{
    public class WsServerAuth : WebSocketBehavior
    {
        protected WsMessageProvider GetWsMessage
        {
            get { return new WsMessageProvider(); }
        }
        protected WsServerProvider GetWsServerProvider
        {
            get { return new WsServerProvider(); }
        }
        /// <summary>
        /// Decodes the auth parameter again on every read and returns the online entry with the
        /// same ID, or null; malformed auth throws here.
        /// </summary>
        protected TBL_PERSONEL GetContextPersonel
        {
            get
            {
                return BLL_PERSONEL.wsOnlinePersoneller.Where(a => a.ID == JsonConvert.DeserializeObject<TBL_PERSONEL>(Encoding.UTF8.GetString(System.Convert.FromBase64String(Context.QueryString.Get("auth")))).ID).FirstOrDefault();
            }
        }
        /// <summary>
        /// If the same person is already online, the old connection gets the kill message and its
        /// entry is removed, so the second check finds nothing. The new entry is then added with
        /// this connection's session ID and handshake key, and the full list goes to everyone. Any
        /// exception ends the handler with no further steps.
        /// </summary>
        protected override void OnOpen()
        {
            if (Context.WebSocket.Url.AbsolutePath == "/CRM")
            {
                try
                {
                    if (GetContextPersonel != null)
                    {
                        GetWsServerProvider.SendToClient(GetContextPersonel.SESSION_ID, GetWsMessage.GetKillPerson);
                        BLL_PERSONEL.wsOnlinePersoneller.Remove(GetContextPersonel);
                    }
                    if (GetContextPersonel == null)
                    {
                        TBL_PERSONEL personel = JsonConvert.DeserializeObject<TBL_PERSONEL>(Encoding.UTF8.GetString(System.Convert.FromBase64String(Context.QueryString.Get("auth"))));
                        personel.SESSION_ID = ID;
                        personel.GLOBAL_ID = Context.SecWebSocketKey;
                        personel.SON_GIRIS_TARIHI = DateTime.Now;
                        BLL_PERSONEL.wsOnlinePersoneller.Add(personel);
                        GetWsServerProvider.SendToClients(BLL_PERSONEL.wsOnlinePersoneller, new WsMessageProvider().GetOnlinePersons);
                    }
                }
                catch (System.Exception) { }
            }
        }

        protected override void OnMessage(MessageEventArgs e)
        {
            base.OnMessage(e);
            var message = JsonConvert.DeserializeObject<WsMessage>(e.Data);
            // An empty clients list means a broadcast to every online user; otherwise only users
            // whose ID is listed receive the message.
            GetWsServerProvider.SendToClients(BLL_PERSONEL.wsOnlinePersoneller.Where(a => message.clients.Count > 0 ? message.clients.Contains(a.ID) : true).ToList(), message);
        }
        protected override void OnClose(CloseEventArgs e)
        {
            base.OnClose(e);
            // Removes by this connection's session ID, so an entry already replaced by a newer
            // connection of the same person is left alone.
            BLL_PERSONEL.wsOnlinePersoneller.RemoveAll(a => a.SESSION_ID == ID);
            GetWsServerProvider.SendToClients(BLL_PERSONEL.wsOnlinePersoneller, GetWsMessage.GetOnlinePersons);
        }
        protected override void OnError(WebSocketSharp.ErrorEventArgs e)
        {
            base.OnError(e);
            BLL_PERSONEL.wsOnlinePersoneller.RemoveAll(a => a.SESSION_ID == ID);
            GetWsServerProvider.SendToClients(BLL_PERSONEL.wsOnlinePersoneller, GetWsMessage.GetOnlinePersons);
        }
    }

}
