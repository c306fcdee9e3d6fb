// A stand-in for SuperWebSocket.WebSocketSession, because SuperWebSocket is not served by NuGet:
// one connected client of a WebSocketServer, sending through the served websocket-sharp connection.
using System.Net;

namespace SuperWebSocket
{
    public class WebSocketSession
    {
        private readonly WebSocketSharp.WebSocket socket;

        internal WebSocketSession(string sessionId, WebSocketSharp.WebSocket socket, IPEndPoint remoteEndPoint)
        {
            SessionID = sessionId;
            this.socket = socket;
            RemoteEndPoint = remoteEndPoint;
        }

        public string SessionID { get; private set; }

        public IPEndPoint RemoteEndPoint { get; private set; }

        public bool Connected
        {
            get { return socket.ReadyState == WebSocketSharp.WebSocketState.Open; }
        }

        public void Send(string message)
        {
            if (Connected)
                socket.Send(message);
        }
    }
}
