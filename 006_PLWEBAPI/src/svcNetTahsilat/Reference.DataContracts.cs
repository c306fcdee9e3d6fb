// Data contracts of the NetTahsilat payment web service (IPaymentWebService, see Reference.cs), written in the
// shape svcutil generates, because the generated part of this service reference was cut off. The contracts the
// payment pages fill or read carry the members they use; the others are named only by the operations of
// IPaymentWebService and stay empty.
namespace PL_WEB_API.svcNetTahsilat {
    using System.Runtime.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AuthenticationInfo", Namespace="http://schemas.datacontract.org/2004/07/NetahsilatGold.PaymentWebService.Models")]
    [System.SerializableAttribute()]
    public partial class AuthenticationInfo : object {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UserName { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Password { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CreditCard", Namespace="http://schemas.datacontract.org/2004/07/NetahsilatGold.PaymentWebService.Models")]
    [System.SerializableAttribute()]
    public partial class CreditCard1 : object {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CardHolderName { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CardNumber { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CvcNumber { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ExpMonth { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ExpYear { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CustomDynamicData", Namespace="http://schemas.datacontract.org/2004/07/NetahsilatGold.PaymentWebService.Models")]
    [System.SerializableAttribute()]
    public partial class CustomDynamicData : object {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FormCode { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IntegrationId { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Value { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ProcessSaleParameters", Namespace="http://schemas.datacontract.org/2004/07/NetahsilatGold.PaymentWebService.Models")]
    [System.SerializableAttribute()]
    public partial class ProcessSaleParameters : object {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Amount { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int BonusId { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ClientReferenceCode { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PL_WEB_API.svcNetTahsilat.CreditCard1 CreditCard { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PL_WEB_API.svcNetTahsilat.CustomDynamicData[] CustomDynamicData { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Installment { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PL_WEB_API.svcNetTahsilat.OrderReferenceType OrderReferenceType { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReturnUrl { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PL_WEB_API.svcNetTahsilat.TransactionType TransactionType { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Use3d { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UseSafeKey { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VendorId { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int VirtualPosId { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SaleResult", Namespace="http://schemas.datacontract.org/2004/07/NetahsilatGold.PaymentWebService.Models")]
    [System.SerializableAttribute()]
    public partial class SaleResult : object {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BankMessage { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ClientReferenceCode { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InternalMessage { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsSuccess { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PaymentGuid { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProvisionNumber { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReferenceCode { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ThreeDUrl { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TransactionId { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PL_WEB_API.svcNetTahsilat.TransactionStatusType TransactionStatus { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CommitParameters", Namespace="http://schemas.datacontract.org/2004/07/NetahsilatGold.PaymentWebService.Models")]
    [System.SerializableAttribute()]
    public partial class CommitParameters : object {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PaymentGuid { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PaymentSetResult", Namespace="http://schemas.datacontract.org/2004/07/NetahsilatGold.PaymentWebService.Models")]
    [System.SerializableAttribute()]
    public partial class PaymentSetResult : object {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsSuccess { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Message { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PL_WEB_API.svcNetTahsilat.PaymentSet[] PaymentSets { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PaymentSet", Namespace="http://schemas.datacontract.org/2004/07/NetahsilatGold.PaymentWebService.Models")]
    [System.SerializableAttribute()]
    public partial class PaymentSet : object {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int VirtualPosId { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BankName { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PL_WEB_API.svcNetTahsilat.PaymentSetInstallment[] Installments { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PaymentSetInstallment", Namespace="http://schemas.datacontract.org/2004/07/NetahsilatGold.PaymentWebService.Models")]
    [System.SerializableAttribute()]
    public partial class PaymentSetInstallment : object {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Installment { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal CommissionRate { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PaymentProccessResult", Namespace="http://schemas.datacontract.org/2004/07/NetahsilatGold.PaymentWebService.Models")]
    [System.SerializableAttribute()]
    public partial class PaymentProccessResult : object {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PaymentProccessParameters", Namespace="http://schemas.datacontract.org/2004/07/NetahsilatGold.PaymentWebService.Models")]
    [System.SerializableAttribute()]
    public partial class PaymentProccessParameters : object {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PaymentParameters", Namespace="http://schemas.datacontract.org/2004/07/NetahsilatGold.PaymentWebService.Models")]
    [System.SerializableAttribute()]
    public partial class PaymentParameters : object {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CampaignProccessResult", Namespace="http://schemas.datacontract.org/2004/07/NetahsilatGold.PaymentWebService.Models")]
    [System.SerializableAttribute()]
    public partial class CampaignProccessResult : object {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CampaignProcessParameters", Namespace="http://schemas.datacontract.org/2004/07/NetahsilatGold.PaymentWebService.Models")]
    [System.SerializableAttribute()]
    public partial class CampaignProcessParameters : object {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ProvisionCommitParameters", Namespace="http://schemas.datacontract.org/2004/07/NetahsilatGold.PaymentWebService.Models")]
    [System.SerializableAttribute()]
    public partial class ProvisionCommitParameters : object {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Payment3DContent", Namespace="http://schemas.datacontract.org/2004/07/NetahsilatGold.PaymentWebService.Models")]
    [System.SerializableAttribute()]
    public partial class Payment3DContent : object {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="KeyValuePairOfStringString", Namespace="http://schemas.datacontract.org/2004/07/NetahsilatGold.PaymentWebService.Models")]
    [System.SerializableAttribute()]
    public partial class KeyValuePairOfStringString : object {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RatePolicy", Namespace="http://schemas.datacontract.org/2004/07/NetahsilatGold.PaymentWebService.Models")]
    [System.SerializableAttribute()]
    public partial class RatePolicy : object {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="InvoicDynamiceData", Namespace="http://schemas.datacontract.org/2004/07/NetahsilatGold.PaymentWebService.Models")]
    [System.SerializableAttribute()]
    public partial class InvoicDynamiceData : object {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CreateTransactionResult", Namespace="http://schemas.datacontract.org/2004/07/NetahsilatGold.PaymentWebService.Models")]
    [System.SerializableAttribute()]
    public partial class CreateTransactionResult : object {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TransactionParameters", Namespace="http://schemas.datacontract.org/2004/07/NetahsilatGold.PaymentWebService.Models")]
    [System.SerializableAttribute()]
    public partial class TransactionParameters : object {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ProcessSaleWithCodeParameters", Namespace="http://schemas.datacontract.org/2004/07/NetahsilatGold.PaymentWebService.Models")]
    [System.SerializableAttribute()]
    public partial class ProcessSaleWithCodeParameters : object {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PasswordChangeResult", Namespace="http://schemas.datacontract.org/2004/07/NetahsilatGold.PaymentWebService.Models")]
    [System.SerializableAttribute()]
    public partial class PasswordChangeResult : object {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TokenProcessResult", Namespace="http://schemas.datacontract.org/2004/07/NetahsilatGold.PaymentWebService.Models")]
    [System.SerializableAttribute()]
    public partial class TokenProcessResult : object {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SaveCreditCardRequest", Namespace="http://schemas.datacontract.org/2004/07/NetahsilatGold.PaymentWebService.Models")]
    [System.SerializableAttribute()]
    public partial class SaveCreditCardRequest : object {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DeleteCreditCardResult", Namespace="http://schemas.datacontract.org/2004/07/NetahsilatGold.PaymentWebService.Models")]
    [System.SerializableAttribute()]
    public partial class DeleteCreditCardResult : object {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetCurrentAccountsResult", Namespace="http://schemas.datacontract.org/2004/07/NetahsilatGold.PaymentWebService.Models")]
    [System.SerializableAttribute()]
    public partial class GetCurrentAccountsResult : object {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PageSizeFilter", Namespace="http://schemas.datacontract.org/2004/07/NetahsilatGold.PaymentWebService.Models")]
    [System.SerializableAttribute()]
    public partial class PageSizeFilter : object {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ProcessSaleWithSessionTokenParameters", Namespace="http://schemas.datacontract.org/2004/07/NetahsilatGold.PaymentWebService.Models")]
    [System.SerializableAttribute()]
    public partial class ProcessSaleWithSessionTokenParameters : object {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SaveCreditCardWithSessionTokenRequest", Namespace="http://schemas.datacontract.org/2004/07/NetahsilatGold.PaymentWebService.Models")]
    [System.SerializableAttribute()]
    public partial class SaveCreditCardWithSessionTokenRequest : object {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="OrderReferenceType", Namespace="http://schemas.datacontract.org/2004/07/NetahsilatGold.PaymentWebService.Models")]
    public enum OrderReferenceType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Auto = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Manual = 1,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TransactionType", Namespace="http://schemas.datacontract.org/2004/07/NetahsilatGold.PaymentWebService.Models")]
    public enum TransactionType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Sale = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PreAuth = 1,
    }
    
}
