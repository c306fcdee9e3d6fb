// Message contracts of the e-invoice post box that the dump lost (svcutil style). The operations nobody in the program
// calls keep their wrappers only; Login carries the members its caller uses (JalrilioAuth).
namespace belreFen {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Login", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class LoginRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public belreFen.LoginType login;
        
        public LoginRequest() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="LoginResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class LoginResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string sessionID;
        
        public LoginResponse() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="receiveDocument", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class receiveDocumentRequest {
        
        public receiveDocumentRequest() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="receiveDocumentResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class receiveDocumentResponse {
        
        public receiveDocumentResponse() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="receiveInvoice", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class receiveInvoiceRequest {
        
        public receiveInvoiceRequest() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="receiveInvoiceResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class receiveInvoiceResponse {
        
        public receiveInvoiceResponse() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="receiveApplicationResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class receiveApplicationResponseRequest {
        
        public receiveApplicationResponseRequest() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="receiveApplicationResponseResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class receiveApplicationResponseResponse {
        
        public receiveApplicationResponseResponse() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getApplicationResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class getApplicationResponseRequest {
        
        public getApplicationResponseRequest() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getApplicationResponseResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class getApplicationResponseResponse {
        
        public getApplicationResponseResponse() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getInvoiceStatus", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class getInvoiceStatusRequest {
        
        public getInvoiceStatusRequest() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getInvoiceStatusResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class getInvoiceStatusResponse {
        
        public getInvoiceStatusResponse() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getAppRespStatus", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class getAppRespStatusRequest {
        
        public getAppRespStatusRequest() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getAppRespStatusResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class getAppRespStatusResponse {
        
        public getAppRespStatusResponse() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getApprovalFlowList", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class getApprovalFlowListRequest {
        
        public getApprovalFlowListRequest() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getApprovalFlowListResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class getApprovalFlowListResponse {
        
        public getApprovalFlowListResponse() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getApprovalFlowRes", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class getApprovalFlowResRequest {
        
        public getApprovalFlowResRequest() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getApprovalFlowResResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class getApprovalFlowResResponse {
        
        public getApprovalFlowResResponse() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getDocumentStatus", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class getDocumentStatusRequest {
        
        public getDocumentStatusRequest() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getDocumentStatusResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class getDocumentStatusResponse {
        
        public getDocumentStatusResponse() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getDocumentStatusEx", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class getDocumentStatusExRequest {
        
        public getDocumentStatusExRequest() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getDocumentStatusExResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class getDocumentStatusExResponse {
        
        public getDocumentStatusExResponse() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getEArchiveXslt", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class getEArchiveXsltRequest {
        
        public getEArchiveXsltRequest() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getEArchiveXsltResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class getEArchiveXsltResponse {
        
        public getEArchiveXsltResponse() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getInvoiceResponseData", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class getInvoiceResponseDataRequest {
        
        public getInvoiceResponseDataRequest() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getInvoiceResponseDataResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class getInvoiceResponseDataResponse {
        
        public getInvoiceResponseDataResponse() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getEArchiveInvoicePdfData", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class getEArchiveInvoicePdfDataRequest {
        
        public getEArchiveInvoicePdfDataRequest() {
        }
    }
}
