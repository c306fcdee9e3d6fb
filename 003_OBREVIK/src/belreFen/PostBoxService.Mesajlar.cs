namespace belreFen {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getEArchiveInvoicePdfDataResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class getEArchiveInvoicePdfDataResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public bool getEArchiveInvoicePdfDataResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public byte[] pdfData;
        
        public getEArchiveInvoicePdfDataResponse() {
        }
        
        public getEArchiveInvoicePdfDataResponse(bool getEArchiveInvoicePdfDataResult, byte[] pdfData) {
            this.getEArchiveInvoicePdfDataResult = getEArchiveInvoicePdfDataResult;
            this.pdfData = pdfData;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SendDocument", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class SendDocumentRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string sessionID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string[] paramList;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public DocumentType document;
        
        public SendDocumentRequest() {
        }
        
        public SendDocumentRequest(string sessionID, string[] paramList, DocumentType document) {
            this.sessionID = sessionID;
            this.paramList = paramList;
            this.document = document;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SendDocumentResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class SendDocumentResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public eFaturaWebServiceResultType SendDocumentResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public long refId;
        
        public SendDocumentResponse() {
        }
        
        public SendDocumentResponse(eFaturaWebServiceResultType SendDocumentResult, long refId) {
            this.SendDocumentResult = SendDocumentResult;
            this.refId = refId;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDocument", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetDocumentRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string sessionID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string[] paramList;
        
        public GetDocumentRequest() {
        }
        
        public GetDocumentRequest(string sessionID, string[] paramList) {
            this.sessionID = sessionID;
            this.paramList = paramList;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDocumentResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetDocumentResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public eFaturaWebServiceResultType GetDocumentResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public ElementType document;
        
        public GetDocumentResponse() {
        }
        
        public GetDocumentResponse(eFaturaWebServiceResultType GetDocumentResult, ElementType document) {
            this.GetDocumentResult = GetDocumentResult;
            this.document = document;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDocumentStatus", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetDocumentStatusRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string sessionID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string uuid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string[] paramList;
        
        public GetDocumentStatusRequest1() {
        }
        
        public GetDocumentStatusRequest1(string sessionID, string uuid, string[] paramList) {
            this.sessionID = sessionID;
            this.uuid = uuid;
            this.paramList = paramList;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDocumentStatusResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetDocumentStatusResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public eFaturaWebServiceResultType GetDocumentStatusResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public DocumentStatusType statusInfo;
        
        public GetDocumentStatusResponse1() {
        }
        
        public GetDocumentStatusResponse1(eFaturaWebServiceResultType GetDocumentStatusResult, DocumentStatusType statusInfo) {
            this.GetDocumentStatusResult = GetDocumentStatusResult;
            this.statusInfo = statusInfo;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDocumentStatusBatch", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetDocumentStatusBatchRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string sessionID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string[] uuidList;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string[] paramList;
        
        public GetDocumentStatusBatchRequest() {
        }
        
        public GetDocumentStatusBatchRequest(string sessionID, string[] uuidList, string[] paramList) {
            this.sessionID = sessionID;
            this.uuidList = uuidList;
            this.paramList = paramList;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDocumentStatusBatchResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetDocumentStatusBatchResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public eFaturaWebServiceResultType GetDocumentStatusBatchResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public DocumentStatusBatchType[] statusInfoList;
        
        public GetDocumentStatusBatchResponse() {
        }
        
        public GetDocumentStatusBatchResponse(eFaturaWebServiceResultType GetDocumentStatusBatchResult, DocumentStatusBatchType[] statusInfoList) {
            this.GetDocumentStatusBatchResult = GetDocumentStatusBatchResult;
            this.statusInfoList = statusInfoList;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDocumentData", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetDocumentDataRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string sessionID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string uuid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string[] paramList;
        
        public GetDocumentDataRequest() {
        }
        
        public GetDocumentDataRequest(string sessionID, string uuid, string[] paramList) {
            this.sessionID = sessionID;
            this.uuid = uuid;
            this.paramList = paramList;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDocumentDataResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetDocumentDataResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public eFaturaWebServiceResultType GetDocumentDataResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public DocumentType document;
        
        public GetDocumentDataResponse() {
        }
        
        public GetDocumentDataResponse(eFaturaWebServiceResultType GetDocumentDataResult, DocumentType document) {
            this.GetDocumentDataResult = GetDocumentDataResult;
            this.document = document;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDocumentList", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetDocumentListRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string sessionID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string[] paramList;
        
        public GetDocumentListRequest() {
        }
        
        public GetDocumentListRequest(string sessionID, string[] paramList) {
            this.sessionID = sessionID;
            this.paramList = paramList;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDocumentListResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetDocumentListResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public eFaturaWebServiceResultType GetDocumentListResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public Document[] docList;
        
        public GetDocumentListResponse() {
        }
        
        public GetDocumentListResponse(eFaturaWebServiceResultType GetDocumentListResult, Document[] docList) {
            this.GetDocumentListResult = GetDocumentListResult;
            this.docList = docList;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetReportList", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetReportListRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string sessionID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string[] paramList;
        
        public GetReportListRequest() {
        }
        
        public GetReportListRequest(string sessionID, string[] paramList) {
            this.sessionID = sessionID;
            this.paramList = paramList;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetReportListResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetReportListResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public eFaturaWebServiceResultType GetReportListResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public Report[] reportList;
        
        public GetReportListResponse() {
        }
        
        public GetReportListResponse(eFaturaWebServiceResultType GetReportListResult, Report[] reportList) {
            this.GetReportListResult = GetReportListResult;
            this.reportList = reportList;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CheckGibUser", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class CheckGibUserRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string sessionID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string[] vknTcknList;
        
        public CheckGibUserRequest() {
        }
        
        public CheckGibUserRequest(string sessionID, string[] vknTcknList) {
            this.sessionID = sessionID;
            this.vknTcknList = vknTcknList;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CheckGibUserResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class CheckGibUserResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public eFaturaWebServiceResultType CheckGibUserResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public GibUserType[] userList;
        
        public CheckGibUserResponse() {
        }
        
        public CheckGibUserResponse(eFaturaWebServiceResultType CheckGibUserResult, GibUserType[] userList) {
            this.CheckGibUserResult = CheckGibUserResult;
            this.userList = userList;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetMailStatus", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetMailStatusRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string sessionID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string[] paramList;
        
        public GetMailStatusRequest() {
        }
        
        public GetMailStatusRequest(string sessionID, string[] paramList) {
            this.sessionID = sessionID;
            this.paramList = paramList;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetMailStatusResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetMailStatusResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public eFaturaWebServiceResultType GetMailStatusResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public MailStatusResult[] emailResult;
        
        public GetMailStatusResponse() {
        }
        
        public GetMailStatusResponse(eFaturaWebServiceResultType GetMailStatusResult, MailStatusResult[] emailResult) {
            this.GetMailStatusResult = GetMailStatusResult;
            this.emailResult = emailResult;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetUserAccountServicesByVknTckn", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetUserAccountServicesByVknTcknRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string sessionID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string vknTckn;
        
        public GetUserAccountServicesByVknTcknRequest() {
        }
        
        public GetUserAccountServicesByVknTcknRequest(string sessionID, string vknTckn) {
            this.sessionID = sessionID;
            this.vknTckn = vknTckn;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetUserAccountServicesByVknTcknResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetUserAccountServicesByVknTcknResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public eFaturaWebServiceResultType GetUserAccountServicesByVknTcknResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public UserAccountServiceList[] resultList;
        
        public GetUserAccountServicesByVknTcknResponse() {
        }
        
        public GetUserAccountServicesByVknTcknResponse(eFaturaWebServiceResultType GetUserAccountServicesByVknTcknResult, UserAccountServiceList[] resultList) {
            this.GetUserAccountServicesByVknTcknResult = GetUserAccountServicesByVknTcknResult;
            this.resultList = resultList;
        }
    }
}
