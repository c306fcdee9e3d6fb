/*
 * Keeps the address and port until Open creates a TcpClient and connects. ToObject then exposes
 * that client's socket.
 */
using System.Net.Sockets;

namespace Plugin.Pos.Hugin
{
    // Yazar kasaya TCP hattı (IP_ADDR:TCP_PORT).
    public class TCPConnection : IConnection
    {
        private readonly string ip;
        private readonly int port;
        private TcpClient client;

        public TCPConnection(string ip, int port)
        {
            this.ip = ip;
            this.port = port;
            BufferSize = 4096;
        }

        public bool IsOpen
        {
            get { return client != null && client.Connected; }
        }

        public int BufferSize { get; set; }

        public void Open()
        {
            // Each Open builds a new TcpClient, replacing whatever the field held before.
            client = new TcpClient();
            client.Connect(ip, port);
        }

        public void Close()
        {
            if (client != null)
                client.Close();
        }

        public object ToObject()
        {
            // Returns null before the first Open. The caller gets the underlying Socket, not the
            // TcpClient.
            return client == null ? null : client.Client;
        }
    }
}
