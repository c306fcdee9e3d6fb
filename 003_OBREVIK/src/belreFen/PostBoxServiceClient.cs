// The e-invoice post box client that the dump lost (svcutil style), with the operations the program calls.
// Its address comes from the settings the program reads: sistemAyarlari.EDEVLET_AYARLARI.SERVIS_ADRESI, else the
// appSettings key "PostBoxServiceAdresi"; callers set Endpoint.Address from the same setting.
namespace belreFen {
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    public partial class PostBoxServiceClient : System.ServiceModel.ClientBase<belreFen.IPostBoxService> {
        
        public PostBoxServiceClient(EndpointConfiguration endpointConfiguration) : 
                base(PostBoxServiceClient.GetBindingForEndpoint(endpointConfiguration), PostBoxServiceClient.GetEndpointAddress(endpointConfiguration)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public PostBoxServiceClient(EndpointConfiguration endpointConfiguration, string remoteAddress) : 
                base(PostBoxServiceClient.GetBindingForEndpoint(endpointConfiguration, remoteAddress), new System.ServiceModel.EndpointAddress(remoteAddress)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public PostBoxServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public System.Threading.Tasks.Task<belreFen.LoginResponse> LoginAsync(belreFen.LoginRequest request) {
            return base.Channel.LoginAsync(request);
        }
        
        public System.Threading.Tasks.Task LogoutAsync(string sessionID) {
            return base.Channel.LogoutAsync(sessionID);
        }
        
        public System.Threading.Tasks.Task<belreFen.GetDocumentDataResponse> GetDocumentDataAsync(belreFen.GetDocumentDataRequest request) {
            return base.Channel.GetDocumentDataAsync(request);
        }
        
        private static System.ServiceModel.Channels.Binding GetBindingForEndpoint(EndpointConfiguration endpointConfiguration, string address = null) {
            if ((endpointConfiguration == EndpointConfiguration.PostBoxServiceEndpoint)) {
                System.ServiceModel.BasicHttpBinding result = new System.ServiceModel.BasicHttpBinding();
                result.MaxBufferSize = int.MaxValue;
                result.ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max;
                result.MaxReceivedMessageSize = int.MaxValue;
                result.AllowCookies = true;
                string adres = address ?? PostBoxServiceClient.ServisAdresi();
                if (adres.StartsWith("https:", System.StringComparison.OrdinalIgnoreCase)) {
                    result.Security.Mode = System.ServiceModel.BasicHttpSecurityMode.Transport;
                }
                return result;
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        private static System.ServiceModel.EndpointAddress GetEndpointAddress(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.PostBoxServiceEndpoint)) {
                return new System.ServiceModel.EndpointAddress(PostBoxServiceClient.ServisAdresi());
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        private static string ServisAdresi() {
            string adres = null;
            var ayarlar = MELVEREX.BaseRepository.sistemAyarlari;
            if (ayarlar != null && ayarlar.EDEVLET_AYARLARI != null) {
                adres = ayarlar.EDEVLET_AYARLARI.SERVIS_ADRESI;
            }
            if (string.IsNullOrWhiteSpace(adres)) {
                adres = System.Configuration.ConfigurationManager.AppSettings["PostBoxServiceAdresi"];
            }
            if (string.IsNullOrWhiteSpace(adres)) {
                throw new System.InvalidOperationException("e-Fatura posta kutusu servis adresi ayarlanmamış (EDEVLET_AYARLARI.SERVIS_ADRESI).");
            }
            return adres;
        }
        
        public enum EndpointConfiguration {
            
            PostBoxServiceEndpoint,
        }
    }
}
