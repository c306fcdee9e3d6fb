// A stand-in for Mono's xsp4 web server, because Debian's xsp4 cannot start on Mono 6.8 (it needs old
// Mono.Security.Protocol.Tls types). Same command line (--address, --port, --root, --nonstop): it serves one
// ASP.NET application from the root folder over HTTP on the given address, through System.Web's own hosting
// (ApplicationHost + HttpRuntime), so Global.asax, Web.config, modules, Web API and .aspx pages run as under xsp4.
using System;
using System.IO;
using System.Net;
using System.Threading;
using System.Web.Hosting;

namespace Xsp4StandIn
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string address = "0.0.0.0", root = Directory.GetCurrentDirectory();
            int port = 8080;
            for (int i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "--address": address = args[++i]; break;
                    case "--port": port = int.Parse(args[++i]); break;
                    case "--root": root = Path.GetFullPath(args[++i]); break;
                    case "--nonstop": break;
                    // Unlike xsp4, which takes many more options, any other argument prints the
                    // usage and returns 1, and a known flag given last with no value throws
                    // instead.
                    default:
                        Console.Error.WriteLine("usage: xsp4 [--address A] [--port N] [--root DIR] [--nonstop]");
                        return 1;
                }
            }

            // ApplicationHost loads the host type in the application's domain from its bin folder.
            string bin = Path.Combine(root, "bin");
            Directory.CreateDirectory(bin);
            string self = typeof(Program).Assembly.Location;
            string copy = Path.Combine(bin, Path.GetFileName(self));
            if (!File.Exists(copy) || File.GetLastWriteTimeUtc(copy) < File.GetLastWriteTimeUtc(self))
                File.Copy(self, copy, true);

            localAddress = address;
            localPort = port;
            var listener = new HttpListener();
            string host = address == "0.0.0.0" ? "*" : address;
            listener.Prefixes.Add("http://" + host + ":" + port + "/");
            listener.Start();
            Console.WriteLine("Listening on address: " + address);
            Console.WriteLine("Root directory: " + root);
            Console.WriteLine("Listening on port: " + port);

            AppHost app = null;
            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                if (app == null || !app.Alive())
                    app = (AppHost)ApplicationHost.CreateApplicationHost(typeof(AppHost), "/", root);
                AppHost current = app;
                ThreadPool.QueueUserWorkItem(_ => Handle(current, ctx));
            }
        }

        private static string localAddress;
        private static int localPort;

        private static void Handle(AppHost app, HttpListenerContext ctx)
        {
            try
            {
                var req = ctx.Request;
                byte[] body;
                using (var ms = new MemoryStream())
                {
                    req.InputStream.CopyTo(ms);
                    body = ms.ToArray();
                }
                var headers = new string[req.Headers.Count * 2];
                for (int i = 0; i < req.Headers.Count; i++)
                {
                    headers[2 * i] = req.Headers.GetKey(i);
                    headers[2 * i + 1] = req.Headers.Get(i);
                }
                var data = new RequestData
                {
                    Verb = req.HttpMethod,
                    RawUrl = req.RawUrl,
                    Protocol = "HTTP/" + req.ProtocolVersion,
                    Headers = headers,
                    Body = body,
                    LocalAddress = localAddress,
                    LocalPort = localPort,
                    RemoteAddress = "127.0.0.1"
                };
                try
                {
                    data.LocalAddress = req.LocalEndPoint.Address.ToString();
                    data.RemoteAddress = req.RemoteEndPoint.Address.ToString();
                    data.RemotePort = req.RemoteEndPoint.Port;
                }
                catch (NullReferenceException) { } // Mono's listener may have dropped the end points of a closed connection
                ResponseData res = app.Process(data);
                ctx.Response.StatusCode = res.Status;
                ctx.Response.StatusDescription = res.StatusDescription ?? "";
                for (int i = 0; i + 1 < res.Headers.Length; i += 2)
                {
                    string name = res.Headers[i];
                    // The app's Content-Length and Transfer-Encoding headers are skipped because
                    // the whole body is buffered and then sent with its own length.
                    if (string.Equals(name, "Content-Length", StringComparison.OrdinalIgnoreCase) ||
                        string.Equals(name, "Transfer-Encoding", StringComparison.OrdinalIgnoreCase))
                        continue;
                    if (string.Equals(name, "Content-Type", StringComparison.OrdinalIgnoreCase))
                        ctx.Response.ContentType = res.Headers[i + 1];
                    else
                        ctx.Response.AddHeader(name, res.Headers[i + 1]);
                }
                ctx.Response.ContentLength64 = res.Body.Length;
                ctx.Response.OutputStream.Write(res.Body, 0, res.Body.Length);
                ctx.Response.Close();
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
                try { ctx.Response.StatusCode = 500; ctx.Response.Close(); } catch { }
            }
        }
    }
}
