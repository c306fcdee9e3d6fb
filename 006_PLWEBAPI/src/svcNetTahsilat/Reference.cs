namespace PL_WEB_API.svcNetTahsilat {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TransactionStatusType", Namespace="http://schemas.datacontract.org/2004/07/NetahsilatGold.PaymentWebService.Models")]
    public enum TransactionStatusType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Success = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Fail = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Pending = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 5,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="svcNetTahsilat.IPaymentWebService")]
    public interface IPaymentWebService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPaymentWebService/GetPaymentSetList", ReplyAction="http://tempuri.org/IPaymentWebService/GetPaymentSetListResponse")]
        PL_WEB_API.svcNetTahsilat.PaymentSetResult GetPaymentSetList(PL_WEB_API.svcNetTahsilat.AuthenticationInfo authInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPaymentWebService/GetPaymentSetList", ReplyAction="http://tempuri.org/IPaymentWebService/GetPaymentSetListResponse")]
        System.Threading.Tasks.Task<PL_WEB_API.svcNetTahsilat.PaymentSetResult> GetPaymentSetListAsync(PL_WEB_API.svcNetTahsilat.AuthenticationInfo authInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPaymentWebService/GetPaymentSetListBinNumber", ReplyAction="http://tempuri.org/IPaymentWebService/GetPaymentSetListBinNumberResponse")]
        PL_WEB_API.svcNetTahsilat.PaymentSetResult GetPaymentSetListBinNumber(PL_WEB_API.svcNetTahsilat.AuthenticationInfo authInfo, string binNumber);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPaymentWebService/GetPaymentSetListBinNumber", ReplyAction="http://tempuri.org/IPaymentWebService/GetPaymentSetListBinNumberResponse")]
        System.Threading.Tasks.Task<PL_WEB_API.svcNetTahsilat.PaymentSetResult> GetPaymentSetListBinNumberAsync(PL_WEB_API.svcNetTahsilat.AuthenticationInfo authInfo, string binNumber);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPaymentWebService/SaleWithVendorErpCode", ReplyAction="http://tempuri.org/IPaymentWebService/SaleWithVendorErpCodeResponse")]
        PL_WEB_API.svcNetTahsilat.PaymentProccessResult SaleWithVendorErpCode(PL_WEB_API.svcNetTahsilat.AuthenticationInfo authInfo, PL_WEB_API.svcNetTahsilat.PaymentParameters parameters, bool autoGenerateReferenceCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPaymentWebService/SaleWithVendorErpCode", ReplyAction="http://tempuri.org/IPaymentWebService/SaleWithVendorErpCodeResponse")]
        System.Threading.Tasks.Task<PL_WEB_API.svcNetTahsilat.PaymentProccessResult> SaleWithVendorErpCodeAsync(PL_WEB_API.svcNetTahsilat.AuthenticationInfo authInfo, PL_WEB_API.svcNetTahsilat.PaymentParameters parameters, bool autoGenerateReferenceCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPaymentWebService/GetCampaignList", ReplyAction="http://tempuri.org/IPaymentWebService/GetCampaignListResponse")]
        PL_WEB_API.svcNetTahsilat.CampaignProccessResult GetCampaignList(PL_WEB_API.svcNetTahsilat.AuthenticationInfo authInfo, PL_WEB_API.svcNetTahsilat.CampaignProcessParameters parameters);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPaymentWebService/GetCampaignList", ReplyAction="http://tempuri.org/IPaymentWebService/GetCampaignListResponse")]
        System.Threading.Tasks.Task<PL_WEB_API.svcNetTahsilat.CampaignProccessResult> GetCampaignListAsync(PL_WEB_API.svcNetTahsilat.AuthenticationInfo authInfo, PL_WEB_API.svcNetTahsilat.CampaignProcessParameters parameters);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPaymentWebService/GetTransaction", ReplyAction="http://tempuri.org/IPaymentWebService/GetTransactionResponse")]
        PL_WEB_API.svcNetTahsilat.PaymentProccessResult GetTransaction(PL_WEB_API.svcNetTahsilat.AuthenticationInfo authInfo, string clientReferenceCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPaymentWebService/GetTransaction", ReplyAction="http://tempuri.org/IPaymentWebService/GetTransactionResponse")]
        System.Threading.Tasks.Task<PL_WEB_API.svcNetTahsilat.PaymentProccessResult> GetTransactionAsync(PL_WEB_API.svcNetTahsilat.AuthenticationInfo authInfo, string clientReferenceCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPaymentWebService/Sale", ReplyAction="http://tempuri.org/IPaymentWebService/SaleResponse")]
        PL_WEB_API.svcNetTahsilat.PaymentProccessResult Sale(PL_WEB_API.svcNetTahsilat.AuthenticationInfo authInfo, PL_WEB_API.svcNetTahsilat.PaymentProccessParameters parameters);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPaymentWebService/Sale", ReplyAction="http://tempuri.org/IPaymentWebService/SaleResponse")]
        System.Threading.Tasks.Task<PL_WEB_API.svcNetTahsilat.PaymentProccessResult> SaleAsync(PL_WEB_API.svcNetTahsilat.AuthenticationInfo authInfo, PL_WEB_API.svcNetTahsilat.PaymentProccessParameters parameters);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPaymentWebService/ProvisionCommit", ReplyAction="http://tempuri.org/IPaymentWebService/ProvisionCommitResponse")]
        PL_WEB_API.svcNetTahsilat.PaymentProccessResult ProvisionCommit(PL_WEB_API.svcNetTahsilat.AuthenticationInfo authInfo, PL_WEB_API.svcNetTahsilat.ProvisionCommitParameters parameters);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPaymentWebService/ProvisionCommit", ReplyAction="http://tempuri.org/IPaymentWebService/ProvisionCommitResponse")]
        System.Threading.Tasks.Task<PL_WEB_API.svcNetTahsilat.PaymentProccessResult> ProvisionCommitAsync(PL_WEB_API.svcNetTahsilat.AuthenticationInfo authInfo, PL_WEB_API.svcNetTahsilat.ProvisionCommitParameters parameters);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPaymentWebService/Get3DContent", ReplyAction="http://tempuri.org/IPaymentWebService/Get3DContentResponse")]
        PL_WEB_API.svcNetTahsilat.Payment3DContent Get3DContent(PL_WEB_API.svcNetTahsilat.AuthenticationInfo authInfo, PL_WEB_API.svcNetTahsilat.PaymentProccessParameters paymentParameters, string successUrl, string failUrl, bool formAutoPost, bool autoGenerateReferenceCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPaymentWebService/Get3DContent", ReplyAction="http://tempuri.org/IPaymentWebService/Get3DContentResponse")]
        System.Threading.Tasks.Task<PL_WEB_API.svcNetTahsilat.Payment3DContent> Get3DContentAsync(PL_WEB_API.svcNetTahsilat.AuthenticationInfo authInfo, PL_WEB_API.svcNetTahsilat.PaymentProccessParameters paymentParameters, string successUrl, string failUrl, bool formAutoPost, bool autoGenerateReferenceCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPaymentWebService/SendApproved3DResult", ReplyAction="http://tempuri.org/IPaymentWebService/SendApproved3DResultResponse")]
        PL_WEB_API.svcNetTahsilat.PaymentProccessResult SendApproved3DResult(PL_WEB_API.svcNetTahsilat.AuthenticationInfo authInfo, PL_WEB_API.svcNetTahsilat.KeyValuePairOfStringString[] requestForm, string orderReference);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPaymentWebService/SendApproved3DResult", ReplyAction="http://tempuri.org/IPaymentWebService/SendApproved3DResultResponse")]
        System.Threading.Tasks.Task<PL_WEB_API.svcNetTahsilat.PaymentProccessResult> SendApproved3DResultAsync(PL_WEB_API.svcNetTahsilat.AuthenticationInfo authInfo, PL_WEB_API.svcNetTahsilat.KeyValuePairOfStringString[] requestForm, string orderReference);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPaymentWebService/SendFailed3DResult", ReplyAction="http://tempuri.org/IPaymentWebService/SendFailed3DResultResponse")]
        PL_WEB_API.svcNetTahsilat.PaymentProccessResult SendFailed3DResult(PL_WEB_API.svcNetTahsilat.AuthenticationInfo authInfo, PL_WEB_API.svcNetTahsilat.KeyValuePairOfStringString[] requestForm, string orderReference);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPaymentWebService/SendFailed3DResult", ReplyAction="http://tempuri.org/IPaymentWebService/SendFailed3DResultResponse")]
        System.Threading.Tasks.Task<PL_WEB_API.svcNetTahsilat.PaymentProccessResult> SendFailed3DResultAsync(PL_WEB_API.svcNetTahsilat.AuthenticationInfo authInfo, PL_WEB_API.svcNetTahsilat.KeyValuePairOfStringString[] requestForm, string orderReference);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPaymentWebService/CancelByReferenceCode", ReplyAction="http://tempuri.org/IPaymentWebService/CancelByReferenceCodeResponse")]
        PL_WEB_API.svcNetTahsilat.PaymentProccessResult CancelByReferenceCode(PL_WEB_API.svcNetTahsilat.AuthenticationInfo authInfo, string referenceCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPaymentWebService/CancelByReferenceCode", ReplyAction="http://tempuri.org/IPaymentWebService/CancelByReferenceCodeResponse")]
        System.Threading.Tasks.Task<PL_WEB_API.svcNetTahsilat.PaymentProccessResult> CancelByReferenceCodeAsync(PL_WEB_API.svcNetTahsilat.AuthenticationInfo authInfo, string referenceCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPaymentWebService/CancelByClientReferenceCode", ReplyAction="http://tempuri.org/IPaymentWebService/CancelByClientReferenceCodeResponse")]
        PL_WEB_API.svcNetTahsilat.PaymentProccessResult CancelByClientReferenceCode(PL_WEB_API.svcNetTahsilat.AuthenticationInfo authInfo, string clientReferenceCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPaymentWebService/CancelByClientReferenceCode", ReplyAction="http://tempuri.org/IPaymentWebService/CancelByClientReferenceCodeResponse")]
        System.Threading.Tasks.Task<PL_WEB_API.svcNetTahsilat.PaymentProccessResult> CancelByClientReferenceCodeAsync(PL_WEB_API.svcNetTahsilat.AuthenticationInfo authInfo, string clientReferenceCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPaymentWebService/RefundByReferenceCode", ReplyAction="http://tempuri.org/IPaymentWebService/RefundByReferenceCodeResponse")]
        PL_WEB_API.svcNetTahsilat.PaymentProccessResult RefundByReferenceCode(PL_WEB_API.svcNetTahsilat.AuthenticationInfo authInfo, string referenceCode, PL_WEB_API.svcNetTahsilat.RatePolicy ratePolicy, decimal amount, bool isInvoiceRefund, PL_WEB_API.svcNetTahsilat.InvoicDynamiceData[] invoiceData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPaymentWebService/RefundByReferenceCode", ReplyAction="http://tempuri.org/IPaymentWebService/RefundByReferenceCodeResponse")]
        System.Threading.Tasks.Task<PL_WEB_API.svcNetTahsilat.PaymentProccessResult> RefundByReferenceCodeAsync(PL_WEB_API.svcNetTahsilat.AuthenticationInfo authInfo, string referenceCode, PL_WEB_API.svcNetTahsilat.RatePolicy ratePolicy, decimal amount, bool isInvoiceRefund, PL_WEB_API.svcNetTahsilat.InvoicDynamiceData[] invoiceData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPaymentWebService/RefundByClientReferenceCode", ReplyAction="http://tempuri.org/IPaymentWebService/RefundByClientReferenceCodeResponse")]
        PL_WEB_API.svcNetTahsilat.PaymentProccessResult RefundByClientReferenceCode(PL_WEB_API.svcNetTahsilat.AuthenticationInfo authInfo, string clientReferenceCode, PL_WEB_API.svcNetTahsilat.RatePolicy ratePolicy, decimal amount, bool isInvoiceRefund, PL_WEB_API.svcNetTahsilat.InvoicDynamiceData[] invoiceData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPaymentWebService/RefundByClientReferenceCode", ReplyAction="http://tempuri.org/IPaymentWebService/RefundByClientReferenceCodeResponse")]
        System.Threading.Tasks.Task<PL_WEB_API.svcNetTahsilat.PaymentProccessResult> RefundByClientReferenceCodeAsync(PL_WEB_API.svcNetTahsilat.AuthenticationInfo authInfo, string clientReferenceCode, PL_WEB_API.svcNetTahsilat.RatePolicy ratePolicy, decimal amount, bool isInvoiceRefund, PL_WEB_API.svcNetTahsilat.InvoicDynamiceData[] invoiceData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPaymentWebService/CreateTransaction", ReplyAction="http://tempuri.org/IPaymentWebService/CreateTransactionResponse")]
        PL_WEB_API.svcNetTahsilat.CreateTransactionResult CreateTransaction(PL_WEB_API.svcNetTahsilat.AuthenticationInfo authInfo, PL_WEB_API.svcNetTahsilat.TransactionParameters transaction);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPaymentWebService/CreateTransaction", ReplyAction="http://tempuri.org/IPaymentWebService/CreateTransactionResponse")]
        System.Threading.Tasks.Task<PL_WEB_API.svcNetTahsilat.CreateTransactionResult> CreateTransactionAsync(PL_WEB_API.svcNetTahsilat.AuthenticationInfo authInfo, PL_WEB_API.svcNetTahsilat.TransactionParameters transaction);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPaymentWebService/CommitPayment", ReplyAction="http://tempuri.org/IPaymentWebService/CommitPaymentResponse")]
        PL_WEB_API.svcNetTahsilat.SaleResult CommitPayment(PL_WEB_API.svcNetTahsilat.AuthenticationInfo authInfo, PL_WEB_API.svcNetTahsilat.CommitParameters parameters);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPaymentWebService/CommitPayment", ReplyAction="http://tempuri.org/IPaymentWebService/CommitPaymentResponse")]
        System.Threading.Tasks.Task<PL_WEB_API.svcNetTahsilat.SaleResult> CommitPaymentAsync(PL_WEB_API.svcNetTahsilat.AuthenticationInfo authInfo, PL_WEB_API.svcNetTahsilat.CommitParameters parameters);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPaymentWebService/ProcessPayment", ReplyAction="http://tempuri.org/IPaymentWebService/ProcessPaymentResponse")]
        PL_WEB_API.svcNetTahsilat.SaleResult ProcessPayment(PL_WEB_API.svcNetTahsilat.AuthenticationInfo authInfo, PL_WEB_API.svcNetTahsilat.ProcessSaleParameters parameters);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPaymentWebService/ProcessPayment", ReplyAction="http://tempuri.org/IPaymentWebService/ProcessPaymentResponse")]
        System.Threading.Tasks.Task<PL_WEB_API.svcNetTahsilat.SaleResult> ProcessPaymentAsync(PL_WEB_API.svcNetTahsilat.AuthenticationInfo authInfo, PL_WEB_API.svcNetTahsilat.ProcessSaleParameters parameters);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPaymentWebService/ProcessPaymentWithCode", ReplyAction="http://tempuri.org/IPaymentWebService/ProcessPaymentWithCodeResponse")]
        PL_WEB_API.svcNetTahsilat.SaleResult ProcessPaymentWithCode(PL_WEB_API.svcNetTahsilat.AuthenticationInfo authInfo, PL_WEB_API.svcNetTahsilat.ProcessSaleWithCodeParameters parameters);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPaymentWebService/ProcessPaymentWithCode", ReplyAction="http://tempuri.org/IPaymentWebService/ProcessPaymentWithCodeResponse")]
        System.Threading.Tasks.Task<PL_WEB_API.svcNetTahsilat.SaleResult> ProcessPaymentWithCodeAsync(PL_WEB_API.svcNetTahsilat.AuthenticationInfo authInfo, PL_WEB_API.svcNetTahsilat.ProcessSaleWithCodeParameters parameters);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPaymentWebService/AutoPasswordChange", ReplyAction="http://tempuri.org/IPaymentWebService/AutoPasswordChangeResponse")]
        PL_WEB_API.svcNetTahsilat.PasswordChangeResult AutoPasswordChange(PL_WEB_API.svcNetTahsilat.AuthenticationInfo authInfo, string email, string newPassword);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPaymentWebService/AutoPasswordChange", ReplyAction="http://tempuri.org/IPaymentWebService/AutoPasswordChangeResponse")]
        System.Threading.Tasks.Task<PL_WEB_API.svcNetTahsilat.PasswordChangeResult> AutoPasswordChangeAsync(PL_WEB_API.svcNetTahsilat.AuthenticationInfo authInfo, string email, string newPassword);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPaymentWebService/SaveCreditCard", ReplyAction="http://tempuri.org/IPaymentWebService/SaveCreditCardResponse")]
        PL_WEB_API.svcNetTahsilat.TokenProcessResult SaveCreditCard(PL_WEB_API.svcNetTahsilat.AuthenticationInfo authInfo, PL_WEB_API.svcNetTahsilat.SaveCreditCardRequest request, string vendorCode, bool useForAutomaticPayments, bool CardCurrentAccount, int? CurrentAccountId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPaymentWebService/SaveCreditCard", ReplyAction="http://tempuri.org/IPaymentWebService/SaveCreditCardResponse")]
        System.Threading.Tasks.Task<PL_WEB_API.svcNetTahsilat.TokenProcessResult> SaveCreditCardAsync(PL_WEB_API.svcNetTahsilat.AuthenticationInfo authInfo, PL_WEB_API.svcNetTahsilat.SaveCreditCardRequest request, string vendorCode, bool useForAutomaticPayments, bool CardCurrentAccount, int? CurrentAccountId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPaymentWebService/DeleteCreditCard", ReplyAction="http://tempuri.org/IPaymentWebService/DeleteCreditCardResponse")]
        PL_WEB_API.svcNetTahsilat.DeleteCreditCardResult DeleteCreditCard(PL_WEB_API.svcNetTahsilat.AuthenticationInfo authInfo, string merchantSafeKey);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPaymentWebService/DeleteCreditCard", ReplyAction="http://tempuri.org/IPaymentWebService/DeleteCreditCardResponse")]
        System.Threading.Tasks.Task<PL_WEB_API.svcNetTahsilat.DeleteCreditCardResult> DeleteCreditCardAsync(PL_WEB_API.svcNetTahsilat.AuthenticationInfo authInfo, string merchantSafeKey);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPaymentWebService/SaleDefaultPos", ReplyAction="http://tempuri.org/IPaymentWebService/SaleDefaultPosResponse")]
        PL_WEB_API.svcNetTahsilat.PaymentProccessResult SaleDefaultPos(PL_WEB_API.svcNetTahsilat.AuthenticationInfo authInfo, PL_WEB_API.svcNetTahsilat.PaymentProccessParameters parameters);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPaymentWebService/SaleDefaultPos", ReplyAction="http://tempuri.org/IPaymentWebService/SaleDefaultPosResponse")]
        System.Threading.Tasks.Task<PL_WEB_API.svcNetTahsilat.PaymentProccessResult> SaleDefaultPosAsync(PL_WEB_API.svcNetTahsilat.AuthenticationInfo authInfo, PL_WEB_API.svcNetTahsilat.PaymentProccessParameters parameters);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPaymentWebService/GetCurrentAccounts", ReplyAction="http://tempuri.org/IPaymentWebService/GetCurrentAccountsResponse")]
        PL_WEB_API.svcNetTahsilat.GetCurrentAccountsResult GetCurrentAccounts(PL_WEB_API.svcNetTahsilat.AuthenticationInfo authInfo, PL_WEB_API.svcNetTahsilat.PageSizeFilter pageSizeFilter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPaymentWebService/GetCurrentAccounts", ReplyAction="http://tempuri.org/IPaymentWebService/GetCurrentAccountsResponse")]
        System.Threading.Tasks.Task<PL_WEB_API.svcNetTahsilat.GetCurrentAccountsResult> GetCurrentAccountsAsync(PL_WEB_API.svcNetTahsilat.AuthenticationInfo authInfo, PL_WEB_API.svcNetTahsilat.PageSizeFilter pageSizeFilter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPaymentWebService/ProcessPaymentWithSessionToken", ReplyAction="http://tempuri.org/IPaymentWebService/ProcessPaymentWithSessionTokenResponse")]
        PL_WEB_API.svcNetTahsilat.SaleResult ProcessPaymentWithSessionToken(PL_WEB_API.svcNetTahsilat.AuthenticationInfo authInfo, PL_WEB_API.svcNetTahsilat.ProcessSaleWithSessionTokenParameters parameters);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPaymentWebService/ProcessPaymentWithSessionToken", ReplyAction="http://tempuri.org/IPaymentWebService/ProcessPaymentWithSessionTokenResponse")]
        System.Threading.Tasks.Task<PL_WEB_API.svcNetTahsilat.SaleResult> ProcessPaymentWithSessionTokenAsync(PL_WEB_API.svcNetTahsilat.AuthenticationInfo authInfo, PL_WEB_API.svcNetTahsilat.ProcessSaleWithSessionTokenParameters parameters);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPaymentWebService/SaveCreditCardWithSessionToken", ReplyAction="http://tempuri.org/IPaymentWebService/SaveCreditCardWithSessionTokenResponse")]
        PL_WEB_API.svcNetTahsilat.TokenProcessResult SaveCreditCardWithSessionToken(PL_WEB_API.svcNetTahsilat.AuthenticationInfo authInfo, PL_WEB_API.svcNetTahsilat.SaveCreditCardWithSessionTokenRequest request, string vendorCode, bool useForAutomaticPayments, bool CardCurrentAccount, int? CurrentAccountId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPaymentWebService/SaveCreditCardWithSessionToken", ReplyAction="http://tempuri.org/IPaymentWebService/SaveCreditCardWithSessionTokenResponse")]
        System.Threading.Tasks.Task<PL_WEB_API.svcNetTahsilat.TokenProcessResult> SaveCreditCardWithSessionTokenAsync(PL_WEB_API.svcNetTahsilat.AuthenticationInfo authInfo, PL_WEB_API.svcNetTahsilat.SaveCreditCardWithSessionTokenRequest request, string vendorCode, bool useForAutomaticPayments, bool CardCurrentAccount, int? CurrentAccountId);
    }
}
