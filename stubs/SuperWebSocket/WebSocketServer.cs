// A stand-in for SuperWebSocket.WebSocketServer, because SuperWebSocket is not served by NuGet:
// Setup(port) / Start() / Stop() / NewMessageReceived / GetAllSessions(), handed on to the served
// websocket-sharp server. Like SuperWebSocket's Setup(port), it listens on every address of the machine,
// and any request path reaches the same server.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net;
using SuperSocket.SocketBase;
using WebSocketSharp;
using WebSocketSharp.Server;

namespace SuperWebSocket
{
    public class WebSocketServer
    {
        private WebSocketSharp.Server.WebSocketServer server;
        private readonly ConcurrentDictionary<string, WebSocketSession> sessions = new ConcurrentDictionary<string, WebSocketSession>();

        public event SessionHandler<WebSocketSession, string> NewMessageReceived;

        public int Port { get; private set; }

        public bool IsRunning
        {
            get { return server != null && server.IsListening; }
        }

        public bool Setup(int port)
        {
            if (port <= 0 || port > 65535)
                return false;
            Port = port;
            server = new WebSocketSharp.Server.WebSocketServer(IPAddress.Any, port, false);
            server.Log.Level = LogLevel.Fatal;
            server.AddWebSocketService<Baglanti>("/", () => new Baglanti(this));
            return true;
        }

        public bool Start()
        {
            if (server == null)
                return false;
            try
            {
                server.Start();
            }
            catch (Exception)
            {
                return false;
            }
            return server.IsListening;
        }

        public void Stop()
        {
            if (server != null && server.IsListening)
                server.Stop();
            sessions.Clear();
        }

        public IEnumerable<WebSocketSession> GetAllSessions()
        {
            return sessions.Values;
        }

        private void Acildi(string id, WebSocketSession session)
        {
            sessions[id] = session;
        }

        private void Kapandi(string id)
        {
            WebSocketSession s;
            sessions.TryRemove(id, out s);
        }

        private void MesajGeldi(string id, string message)
        {
            WebSocketSession session;
            if (!sessions.TryGetValue(id, out session))
                return;
            var handler = NewMessageReceived;
            if (handler != null)
                handler(session, message);
        }

        // One websocket-sharp behaviour per client, handing the events on to the server above.
        private class Baglanti : WebSocketBehavior
        {
            private readonly WebSocketServer owner;

            public Baglanti(WebSocketServer owner)
            {
                this.owner = owner;
            }

            protected override void OnOpen()
            {
                owner.Acildi(ID, new WebSocketSession(ID, Context.WebSocket, Context.UserEndPoint));
            }

            protected override void OnMessage(MessageEventArgs e)
            {
                // Only text frames reach NewMessageReceived, and binary frames are dropped here,
                // while SuperWebSocket hands binary data to its separate NewDataReceived event,
                // which this stub lacks.
                if (e.IsText)
                    owner.MesajGeldi(ID, e.Data);
            }

            protected override void OnClose(CloseEventArgs e)
            {
                owner.Kapandi(ID);
            }

            protected override void OnError(ErrorEventArgs e)
            {
            }
        }
    }
}
