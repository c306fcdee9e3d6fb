/*
 * Builds a SOAP client for a caller-supplied address and sends a user name and password login,
 * waiting synchronously for the reply.
 */
using System.ServiceModel;
using MELVEREX.Entities;

namespace OBREVIK
{
    public class JalrilioAuth
    {
        public belreFen.LoginResponse Login(string kullaniciAdi, string sifre, string servisAdresi)
        {
            belreFen.PostBoxServiceClient eClient = GetServiceClient(servisAdresi);

            belreFen.LoginRequest request = new belreFen.LoginRequest();
            request.login = new belreFen.LoginType();
            request.login.userName = kullaniciAdi;
            request.login.passWord = sifre;
            // Result blocks the calling thread until the asynchronous call finishes, and failures
            // surface wrapped in an AggregateException.
            return eClient.LoginAsync(request).Result;
        }
        public belreFen.PostBoxServiceClient GetServiceClient(string servisAdresi)
        {
            // The named endpoint configuration supplies the binding settings; only the address is
            // replaced with the caller's.
            belreFen.PostBoxServiceClient eClient = new belreFen.PostBoxServiceClient(belreFen.PostBoxServiceClient.EndpointConfiguration.PostBoxServiceEndpoint);
            eClient.Endpoint.Address = new EndpointAddress(servisAdresi);
            return eClient;
        }

    }
}
