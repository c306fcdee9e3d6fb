// Client side of the NetTahsilat vendor (sub-dealer) payment service (IVendorPaymentService, see Reference.cs),
// written in the shape svcutil generates, because the generated part of this service reference was cut off: the
// channel interface and the client class with the operations the payment pages call. The pages give the binding
// and the address (M120 setting sanalPos.netTahsilat.ustBayiServisAdresi).
namespace PL_WEB_API.svcNetTahsilatWelrovel {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface IVendorPaymentServiceChannel : PL_WEB_API.svcNetTahsilatWelrovel.IVendorPaymentService, System.ServiceModel.IClientChannel {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class VendorPaymentServiceClient : System.ServiceModel.ClientBase<PL_WEB_API.svcNetTahsilatWelrovel.IVendorPaymentService> {
        
        public VendorPaymentServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public PL_WEB_API.svcNetTahsilatWelrovel.SaleResult ProcessPayment(PL_WEB_API.svcNetTahsilatWelrovel.AuthenticationInfo authInfo, PL_WEB_API.svcNetTahsilatWelrovel.SaleParameters parameters) {
            return base.Channel.ProcessPayment(authInfo, parameters);
        }
        
        public PL_WEB_API.svcNetTahsilatWelrovel.SaleResult CommitPayment(PL_WEB_API.svcNetTahsilatWelrovel.AuthenticationInfo authInfo, PL_WEB_API.svcNetTahsilatWelrovel.CommitParameters parameters) {
            return base.Channel.CommitPayment(authInfo, parameters);
        }
        
        public PL_WEB_API.svcNetTahsilatWelrovel.VirtualPos[] GetVirtualPosList(PL_WEB_API.svcNetTahsilatWelrovel.AuthenticationInfo authInfo) {
            return base.Channel.GetVirtualPosList(authInfo);
        }
        
        public PL_WEB_API.svcNetTahsilatWelrovel.VirtualPos[] GetVirtualPosListBinNumber(PL_WEB_API.svcNetTahsilatWelrovel.AuthenticationInfo authInfo, string binNumber) {
            return base.Channel.GetVirtualPosListBinNumber(authInfo, binNumber);
        }
        
        public PL_WEB_API.svcNetTahsilatWelrovel.VirtualPosListResult GetVirtualPosListWithBinInfo(PL_WEB_API.svcNetTahsilatWelrovel.AuthenticationInfo authInfo, string binNumber) {
            return base.Channel.GetVirtualPosListWithBinInfo(authInfo, binNumber);
        }
    }
}
