namespace PL_WEB_API.svcNetTahsilatWelrovel {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ResultType", Namespace="http://schemas.datacontract.org/2004/07/eCozum.Practices.VPos.Entity")]
    public enum ResultType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MerchantSafeError = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SaleError = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Success = 2,
    }
}

namespace PL_WEB_API.svcNetTahsilatWelrovel {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="svcNetTahsilatWelrovel.IVendorPaymentService")]
    public interface IVendorPaymentService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVendorPaymentService/GetCampaignList", ReplyAction="http://tempuri.org/IVendorPaymentService/GetCampaignListResponse")]
        CampaignProccessResult GetCampaignList(AuthenticationInfo authInfo, CampaignProcessParameters parameters);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVendorPaymentService/GetCampaignList", ReplyAction="http://tempuri.org/IVendorPaymentService/GetCampaignListResponse")]
        System.Threading.Tasks.Task<CampaignProccessResult> GetCampaignListAsync(AuthenticationInfo authInfo, CampaignProcessParameters parameters);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVendorPaymentService/GetTransactionByOrderReferenceForStatusInqu" +
            "iry", ReplyAction="http://tempuri.org/IVendorPaymentService/GetTransactionByOrderReferenceForStatusInqu" +
            "iryResponse")]
        StatusInquiryTransaction GetTransactionByOrderReferenceForStatusInquiry(AuthenticationInfo authInfo, string orderReference);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVendorPaymentService/GetTransactionByOrderReferenceForStatusInqu" +
            "iry", ReplyAction="http://tempuri.org/IVendorPaymentService/GetTransactionByOrderReferenceForStatusInqu" +
            "iryResponse")]
        System.Threading.Tasks.Task<StatusInquiryTransaction> GetTransactionByOrderReferenceForStatusInquiryAsync(AuthenticationInfo authInfo, string orderReference);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVendorPaymentService/ProcessPayment", ReplyAction="http://tempuri.org/IVendorPaymentService/ProcessPaymentResponse")]
        SaleResult ProcessPayment(AuthenticationInfo authInfo, SaleParameters parameters);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVendorPaymentService/ProcessPayment", ReplyAction="http://tempuri.org/IVendorPaymentService/ProcessPaymentResponse")]
        System.Threading.Tasks.Task<SaleResult> ProcessPaymentAsync(AuthenticationInfo authInfo, SaleParameters parameters);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVendorPaymentService/CommitPayment", ReplyAction="http://tempuri.org/IVendorPaymentService/CommitPaymentResponse")]
        SaleResult CommitPayment(AuthenticationInfo authInfo, CommitParameters parameters);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVendorPaymentService/CommitPayment", ReplyAction="http://tempuri.org/IVendorPaymentService/CommitPaymentResponse")]
        System.Threading.Tasks.Task<SaleResult> CommitPaymentAsync(AuthenticationInfo authInfo, CommitParameters parameters);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVendorPaymentService/GetTransactionByOrderReference", ReplyAction="http://tempuri.org/IVendorPaymentService/GetTransactionByOrderReferenceResponse")]
        Transaction GetTransactionByOrderReference(AuthenticationInfo authInfo, string orderReference);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVendorPaymentService/GetTransactionByOrderReference", ReplyAction="http://tempuri.org/IVendorPaymentService/GetTransactionByOrderReferenceResponse")]
        System.Threading.Tasks.Task<Transaction> GetTransactionByOrderReferenceAsync(AuthenticationInfo authInfo, string orderReference);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVendorPaymentService/GetTransactionByClientOrderReference", ReplyAction="http://tempuri.org/IVendorPaymentService/GetTransactionByClientOrderReferenceResponse")]
        Transaction GetTransactionByClientOrderReference(AuthenticationInfo authInfo, string orderReference);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVendorPaymentService/GetTransactionByClientOrderReference", ReplyAction="http://tempuri.org/IVendorPaymentService/GetTransactionByClientOrderReferenceResponse")]
        System.Threading.Tasks.Task<Transaction> GetTransactionByClientOrderReferenceAsync(AuthenticationInfo authInfo, string orderReference);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVendorPaymentService/SaleDefaultPos", ReplyAction="http://tempuri.org/IVendorPaymentService/SaleDefaultPosResponse")]
        PaymentProccessResult SaleDefaultPos(AuthenticationInfo authInfo, PaymentProccessParameters paymentParameters);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVendorPaymentService/SaleDefaultPos", ReplyAction="http://tempuri.org/IVendorPaymentService/SaleDefaultPosResponse")]
        System.Threading.Tasks.Task<PaymentProccessResult> SaleDefaultPosAsync(AuthenticationInfo authInfo, PaymentProccessParameters paymentParameters);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVendorPaymentService/SendFailed3DResultPro", ReplyAction="http://tempuri.org/IVendorPaymentService/SendFailed3DResultProResponse")]
        PaymentProccessResult SendFailed3DResultPro(AuthenticationInfo authInfo, NameValue[] requestForm, string orderReference);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVendorPaymentService/SendFailed3DResultPro", ReplyAction="http://tempuri.org/IVendorPaymentService/SendFailed3DResultProResponse")]
        System.Threading.Tasks.Task<PaymentProccessResult> SendFailed3DResultProAsync(AuthenticationInfo authInfo, NameValue[] requestForm, string orderReference);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVendorPaymentService/SendApproved3DResultPro", ReplyAction="http://tempuri.org/IVendorPaymentService/SendApproved3DResultProResponse")]
        PaymentProccessResult SendApproved3DResultPro(AuthenticationInfo authInfo, NameValue[] requestForm, string orderReference);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVendorPaymentService/SendApproved3DResultPro", ReplyAction="http://tempuri.org/IVendorPaymentService/SendApproved3DResultProResponse")]
        System.Threading.Tasks.Task<PaymentProccessResult> SendApproved3DResultProAsync(AuthenticationInfo authInfo, NameValue[] requestForm, string orderReference);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVendorPaymentService/SendFailed3DResult", ReplyAction="http://tempuri.org/IVendorPaymentService/SendFailed3DResultResponse")]
        PaymentProccessResult SendFailed3DResult(AuthenticationInfo authInfo, System.Collections.Generic.Dictionary<string, string> requestForm, string orderReference);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVendorPaymentService/SendFailed3DResult", ReplyAction="http://tempuri.org/IVendorPaymentService/SendFailed3DResultResponse")]
        System.Threading.Tasks.Task<PaymentProccessResult> SendFailed3DResultAsync(AuthenticationInfo authInfo, System.Collections.Generic.Dictionary<string, string> requestForm, string orderReference);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVendorPaymentService/SendApproved3DResult", ReplyAction="http://tempuri.org/IVendorPaymentService/SendApproved3DResultResponse")]
        PaymentProccessResult SendApproved3DResult(AuthenticationInfo authInfo, System.Collections.Generic.Dictionary<string, string> requestForm, string orderReference);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVendorPaymentService/SendApproved3DResult", ReplyAction="http://tempuri.org/IVendorPaymentService/SendApproved3DResultResponse")]
        System.Threading.Tasks.Task<PaymentProccessResult> SendApproved3DResultAsync(AuthenticationInfo authInfo, System.Collections.Generic.Dictionary<string, string> requestForm, string orderReference);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVendorPaymentService/GetVirtualPosList", ReplyAction="http://tempuri.org/IVendorPaymentService/GetVirtualPosListResponse")]
        VirtualPos[] GetVirtualPosList(AuthenticationInfo authInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVendorPaymentService/GetVirtualPosList", ReplyAction="http://tempuri.org/IVendorPaymentService/GetVirtualPosListResponse")]
        System.Threading.Tasks.Task<VirtualPos[]> GetVirtualPosListAsync(AuthenticationInfo authInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVendorPaymentService/GetVirtualPosListBinNumber", ReplyAction="http://tempuri.org/IVendorPaymentService/GetVirtualPosListBinNumberResponse")]
        VirtualPos[] GetVirtualPosListBinNumber(AuthenticationInfo authInfo, string binNumber);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVendorPaymentService/GetVirtualPosListBinNumber", ReplyAction="http://tempuri.org/IVendorPaymentService/GetVirtualPosListBinNumberResponse")]
        System.Threading.Tasks.Task<VirtualPos[]> GetVirtualPosListBinNumberAsync(AuthenticationInfo authInfo, string binNumber);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVendorPaymentService/GetVirtualPosListWithBinInfo", ReplyAction="http://tempuri.org/IVendorPaymentService/GetVirtualPosListWithBinInfoResponse")]
        VirtualPosListResult GetVirtualPosListWithBinInfo(AuthenticationInfo authInfo, string binNumber);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVendorPaymentService/GetVirtualPosListWithBinInfo", ReplyAction="http://tempuri.org/IVendorPaymentService/GetVirtualPosListWithBinInfoResponse")]
        System.Threading.Tasks.Task<VirtualPosListResult> GetVirtualPosListWithBinInfoAsync(AuthenticationInfo authInfo, string binNumber);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVendorPaymentService/Get3DContentDefaultPos", ReplyAction="http://tempuri.org/IVendorPaymentService/Get3DContentDefaultPosResponse")]
        Payment3DContent Get3DContentDefaultPos(AuthenticationInfo authInfo, PaymentProccessParameters paymentParameters, string successUrl, string failUrl, bool formAutoPost, bool autoGenerateReferenceCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVendorPaymentService/Get3DContentDefaultPos", ReplyAction="http://tempuri.org/IVendorPaymentService/Get3DContentDefaultPosResponse")]
        System.Threading.Tasks.Task<Payment3DContent> Get3DContentDefaultPosAsync(AuthenticationInfo authInfo, PaymentProccessParameters paymentParameters, string successUrl, string failUrl, bool formAutoPost, bool autoGenerateReferenceCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVendorPaymentService/Get3DContent", ReplyAction="http://tempuri.org/IVendorPaymentService/Get3DContentResponse")]
        Payment3DContent Get3DContent(AuthenticationInfo authInfo, PaymentProccessParameters paymentParameters, string successUrl, string failUrl, bool formAutoPost, bool autoGenerateReferenceCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVendorPaymentService/Get3DContent", ReplyAction="http://tempuri.org/IVendorPaymentService/Get3DContentResponse")]
        System.Threading.Tasks.Task<Payment3DContent> Get3DContentAsync(AuthenticationInfo authInfo, PaymentProccessParameters paymentParameters, string successUrl, string failUrl, bool formAutoPost, bool autoGenerateReferenceCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVendorPaymentService/Sale", ReplyAction="http://tempuri.org/IVendorPaymentService/SaleResponse")]
        PaymentProccessResult Sale(AuthenticationInfo authInfo, PaymentProccessParameters paymentParameters);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVendorPaymentService/Sale", ReplyAction="http://tempuri.org/IVendorPaymentService/SaleResponse")]
        System.Threading.Tasks.Task<PaymentProccessResult> SaleAsync(AuthenticationInfo authInfo, PaymentProccessParameters paymentParameters);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVendorPaymentService/CancelByReferenceCode", ReplyAction="http://tempuri.org/IVendorPaymentService/CancelByReferenceCodeResponse")]
        PaymentProccessResult CancelByReferenceCode(AuthenticationInfo info, string referenceCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVendorPaymentService/CancelByReferenceCode", ReplyAction="http://tempuri.org/IVendorPaymentService/CancelByReferenceCodeResponse")]
        System.Threading.Tasks.Task<PaymentProccessResult> CancelByReferenceCodeAsync(AuthenticationInfo info, string referenceCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVendorPaymentService/CancelByClientReferenceCode", ReplyAction="http://tempuri.org/IVendorPaymentService/CancelByClientReferenceCodeResponse")]
        PaymentProccessResult CancelByClientReferenceCode(AuthenticationInfo authInfo, string clientReferenceCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVendorPaymentService/CancelByClientReferenceCode", ReplyAction="http://tempuri.org/IVendorPaymentService/CancelByClientReferenceCodeResponse")]
        System.Threading.Tasks.Task<PaymentProccessResult> CancelByClientReferenceCodeAsync(AuthenticationInfo authInfo, string clientReferenceCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVendorPaymentService/RecurringPayment", ReplyAction="http://tempuri.org/IVendorPaymentService/RecurringPaymentResponse")]
        RecurringPaymentResponseBase RecurringPayment(AuthenticationInfo authInfo, RecurringPaymentProcessParameters paymentParameters);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVendorPaymentService/RecurringPayment", ReplyAction="http://tempuri.org/IVendorPaymentService/RecurringPaymentResponse")]
        System.Threading.Tasks.Task<RecurringPaymentResponseBase> RecurringPaymentAsync(AuthenticationInfo authInfo, RecurringPaymentProcessParameters paymentParameters);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVendorPaymentService/RecurringPaymentQuery", ReplyAction="http://tempuri.org/IVendorPaymentService/RecurringPaymentQueryResponse")]
        RecurringQueryResponse RecurringPaymentQuery(AuthenticationInfo authInfo, string orderId, string email, string ipAddress, int paymentNumber);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVendorPaymentService/RecurringPaymentQuery", ReplyAction="http://tempuri.org/IVendorPaymentService/RecurringPaymentQueryResponse")]
        System.Threading.Tasks.Task<RecurringQueryResponse> RecurringPaymentQueryAsync(AuthenticationInfo authInfo, string orderId, string email, string ipAddress, int paymentNumber);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVendorPaymentService/SaveCreditCard", ReplyAction="http://tempuri.org/IVendorPaymentService/SaveCreditCardResponse")]
        TokenProcessResult SaveCreditCard(AuthenticationInfo authInfo, SaveCreditCardRequest request, string userCode, bool useForAutomaticPayments);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVendorPaymentService/SaveCreditCard", ReplyAction="http://tempuri.org/IVendorPaymentService/SaveCreditCardResponse")]
        System.Threading.Tasks.Task<TokenProcessResult> SaveCreditCardAsync(AuthenticationInfo authInfo, SaveCreditCardRequest request, string userCode, bool useForAutomaticPayments);
    }
}
