using System;
using System.Collections.Concurrent;
using WebSocketSharp;

namespace PL_WINFORMS.Tests
{
    // A browser POS on loopback: sends '|||' commands to one of the form's ports and collects its answers.
    public sealed class Istemci : IDisposable
    {
        private readonly WebSocket ws;
        private readonly BlockingCollection<string> gelenler = new BlockingCollection<string>();

        public Istemci(int port)
        {
            ws = new WebSocket("ws://127.0.0.1:" + port + "/");
            // Answers are queued as they arrive, so Bekle can take them in order and wait with a
            // timeout.
            ws.OnMessage += (s, e) => gelenler.Add(e.Data);
            ws.Connect();
            // A port nobody listens on leaves the socket in a state other than Open, and that is
            // turned into an exception here.
            if (ws.ReadyState != WebSocketState.Open)
                throw new InvalidOperationException("Port " + port + " dinlenmiyor.");
        }

        public void Gonder(params string[] mesajlar)
        {
            foreach (string m in mesajlar)
                ws.Send(m);
        }

        // The next answer, or null when none comes in time.
        public string Bekle(int saniye = 60)
        {
            string m;
            return gelenler.TryTake(out m, saniye * 1000) ? m : null;
        }

        public void Dispose()
        {
            ws.Close();
        }
    }
}
