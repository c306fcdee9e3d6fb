// Part of the xsp4 stand-in (see Program.cs): an HttpWorkerRequest over one buffered HTTP request and response.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using System.Web;
using System.Web.Hosting;

namespace Xsp4StandIn
{
    internal class WorkerRequest : HttpWorkerRequest
    {
        private readonly RequestData req;
        private readonly string path, query;
        private readonly ResponseData res = new ResponseData();
        private readonly List<string> headersOut = new List<string>();
        private readonly MemoryStream bodyOut = new MemoryStream();
        private readonly ManualResetEvent done = new ManualResetEvent(false);
        private readonly Dictionary<string, string> headersIn = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public WorkerRequest(RequestData req)
        {
            this.req = req;
            int q = req.RawUrl.IndexOf('?');
            path = HttpUtility.UrlDecode(q < 0 ? req.RawUrl : req.RawUrl.Substring(0, q));
            query = q < 0 ? "" : req.RawUrl.Substring(q + 1);
            for (int i = 0; i + 1 < req.Headers.Length; i += 2)
                headersIn[req.Headers[i]] = req.Headers[i + 1];
        }

        /// <summary>
        /// Waits for the end of the request. Mono's HttpRuntime can drop a request without ending it (e.g. when
        /// Application_Start throws): after the timeout the client gets a 500 instead of waiting for ever.
        /// </summary>
        public ResponseData WaitForResponse(TimeSpan timeout)
        {
            if (!done.WaitOne(timeout))
            {
                res.Status = 500;
                res.StatusDescription = "Internal Server Error";
                headersOut.Clear();
                bodyOut.SetLength(0);
                byte[] text = Encoding.UTF8.GetBytes("The application did not complete the request.");
                bodyOut.Write(text, 0, text.Length);
            }
            res.Headers = headersOut.ToArray();
            res.Body = bodyOut.ToArray();
            return res;
        }

        public override string GetUriPath() { return path; }
        public override string GetQueryString() { return query; }
        public override byte[] GetQueryStringRawBytes() { return Encoding.UTF8.GetBytes(query); }
        public override string GetRawUrl() { return req.RawUrl; }
        public override string GetHttpVerbName() { return req.Verb; }
        public override string GetHttpVersion() { return req.Protocol; }
        public override string GetRemoteAddress() { return req.RemoteAddress; }
        public override int GetRemotePort() { return req.RemotePort; }
        public override string GetLocalAddress() { return req.LocalAddress; }
        public override int GetLocalPort() { return req.LocalPort; }
        public override string GetServerName() { return req.LocalAddress; }
        public override string GetAppPath() { return HttpRuntime.AppDomainAppVirtualPath; }
        public override string GetAppPathTranslated() { return HttpRuntime.AppDomainAppPath; }
        public override string GetFilePath() { return path; }
        public override string GetFilePathTranslated() { return MapPath(path); }
        /// <summary>
        /// Path info is always empty, so a URL such as /a.aspx/x is not split into file path and
        /// path info as xsp4's own worker request does, and the whole decoded path serves as both
        /// the URI path and the file path.
        /// </summary>
        public override string GetPathInfo() { return ""; }

        public override string MapPath(string virtualPath)
        {
            string appPath = HttpRuntime.AppDomainAppVirtualPath ?? "/";
            string rel = virtualPath.StartsWith(appPath, StringComparison.Ordinal) ? virtualPath.Substring(appPath.Length) : virtualPath;
            return Path.Combine(HttpRuntime.AppDomainAppPath, rel.TrimStart('/').Replace('/', Path.DirectorySeparatorChar));
        }

        public override string GetKnownRequestHeader(int index)
        {
            string v;
            return headersIn.TryGetValue(GetKnownRequestHeaderName(index), out v) ? v : null;
        }

        public override string GetUnknownRequestHeader(string name)
        {
            string v;
            return headersIn.TryGetValue(name, out v) ? v : null;
        }

        public override string[][] GetUnknownRequestHeaders()
        {
            var list = new List<string[]>();
            foreach (var kv in headersIn)
                if (GetKnownRequestHeaderIndex(kv.Key) < 0)
                    list.Add(new[] { kv.Key, kv.Value });
            return list.ToArray();
        }

        public override byte[] GetPreloadedEntityBody() { return req.Body; }
        public override int GetPreloadedEntityBodyLength() { return req.Body.Length; }
        public override bool IsEntireEntityBodyIsPreloaded() { return true; }
        /// <summary>
        /// This returns 0 because Program.Handle reads the whole body up front and
        /// GetPreloadedEntityBody hands it on, so nothing is left to read.
        /// </summary>
        public override int ReadEntityBody(byte[] buffer, int size) { return 0; }
        public override int GetTotalEntityBodyLength() { return req.Body.Length; }

        public override void SendStatus(int statusCode, string statusDescription)
        {
            res.Status = statusCode;
            res.StatusDescription = statusDescription;
        }

        public override void SendKnownResponseHeader(int index, string value)
        {
            headersOut.Add(GetKnownResponseHeaderName(index));
            headersOut.Add(value);
        }

        public override void SendUnknownResponseHeader(string name, string value)
        {
            headersOut.Add(name);
            headersOut.Add(value);
        }

        public override void SendResponseFromMemory(byte[] data, int length) { bodyOut.Write(data, 0, length); }

        public override void SendResponseFromFile(string filename, long offset, long length)
        {
            using (var fs = File.OpenRead(filename))
                SendFromStream(fs, offset, length);
        }

        public override void SendResponseFromFile(IntPtr handle, long offset, long length)
        {
            throw new NotSupportedException();
        }

        private void SendFromStream(Stream s, long offset, long length)
        {
            if (length < 0) length = s.Length - offset;
            s.Seek(offset, SeekOrigin.Begin);
            var buf = new byte[8192];
            while (length > 0)
            {
                int n = s.Read(buf, 0, (int)Math.Min(buf.Length, length));
                if (n <= 0) break;
                bodyOut.Write(buf, 0, n);
                length -= n;
            }
        }

        /// <summary>
        /// Flushing does nothing, so output stays in bodyOut until EndOfRequest and the client gets
        /// no bytes of a response before the request ends, unlike a streaming host.
        /// </summary>
        public override void FlushResponse(bool finalFlush) { }

        public override void EndOfRequest() { done.Set(); }

        public override void CloseConnection() { }
    }
}
