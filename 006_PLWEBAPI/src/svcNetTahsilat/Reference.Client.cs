// Client side of the NetTahsilat payment web service (IPaymentWebService, see Reference.cs), written in the shape
// svcutil generates, because the generated part of this service reference was cut off: the channel interface and
// the client class with the operations the payment pages call. The endpoint comes from Web.config
// (<client><endpoint contract="svcNetTahsilat.IPaymentWebService">).
namespace PL_WEB_API.svcNetTahsilat {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface IPaymentWebServiceChannel : PL_WEB_API.svcNetTahsilat.IPaymentWebService, System.ServiceModel.IClientChannel {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class PaymentWebServiceClient : System.ServiceModel.ClientBase<PL_WEB_API.svcNetTahsilat.IPaymentWebService> {
        
        public PaymentWebServiceClient() {
        }
        
        public PaymentWebServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public PaymentWebServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public PL_WEB_API.svcNetTahsilat.PaymentSetResult GetPaymentSetListBinNumber(PL_WEB_API.svcNetTahsilat.AuthenticationInfo authInfo, string binNumber) {
            return base.Channel.GetPaymentSetListBinNumber(authInfo, binNumber);
        }
        
        public PL_WEB_API.svcNetTahsilat.SaleResult CommitPayment(PL_WEB_API.svcNetTahsilat.AuthenticationInfo authInfo, PL_WEB_API.svcNetTahsilat.CommitParameters parameters) {
            return base.Channel.CommitPayment(authInfo, parameters);
        }
        
        public PL_WEB_API.svcNetTahsilat.SaleResult ProcessPayment(PL_WEB_API.svcNetTahsilat.AuthenticationInfo authInfo, PL_WEB_API.svcNetTahsilat.ProcessSaleParameters parameters) {
            return base.Channel.ProcessPayment(authInfo, parameters);
        }
    }
}
