// Part of the xsp4 stand-in (see Program.cs): the object that lives in the ASP.NET application's domain and hands
// each request to HttpRuntime through a worker request.
using System;
using System.Web;
using System.Web.Hosting;

namespace Xsp4StandIn
{
    [Serializable]
    public class RequestData
    {
        public string Verb, RawUrl, Protocol, LocalAddress, RemoteAddress;
        public int LocalPort, RemotePort;
        public string[] Headers;
        public byte[] Body;
    }

    [Serializable]
    public class ResponseData
    {
        public int Status = 200;
        public string StatusDescription;
        public string[] Headers = new string[0];
        public byte[] Body = new byte[0];
    }

    public class AppHost : MarshalByRefObject
    {
        public override object InitializeLifetimeService() { return null; }

        public bool Alive() { return true; }

        public ResponseData Process(RequestData data)
        {
            var wr = new WorkerRequest(data);
            HttpRuntime.ProcessRequest(wr);
            return wr.WaitForResponse(TimeSpan.FromMinutes(3));
        }
    }
}
