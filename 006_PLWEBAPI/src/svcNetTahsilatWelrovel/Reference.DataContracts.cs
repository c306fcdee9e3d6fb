// Data contracts of the NetTahsilat vendor (sub-dealer) payment service (IVendorPaymentService, see Reference.cs), written in the
// shape svcutil generates, because the generated part of this service reference was cut off. The contracts the
// payment pages fill or read carry the members they use; the others are named only by the operations of
// IVendorPaymentService and stay empty.
namespace PL_WEB_API.svcNetTahsilatWelrovel {
    using System.Runtime.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AuthenticationInfo", Namespace="http://schemas.datacontract.org/2004/07/eCozum.Practices.VPos.Entity")]
    [System.SerializableAttribute()]
    public partial class AuthenticationInfo : object {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UserName { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Password { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CreditCard", Namespace="http://schemas.datacontract.org/2004/07/eCozum.Practices.VPos.Entity")]
    [System.SerializableAttribute()]
    public partial class CreditCard : object {
        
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
    [System.Runtime.Serialization.DataContractAttribute(Name="CustomDynamicData", Namespace="http://schemas.datacontract.org/2004/07/eCozum.Practices.VPos.Entity")]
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
    [System.Runtime.Serialization.DataContractAttribute(Name="SaleParameters", Namespace="http://schemas.datacontract.org/2004/07/eCozum.Practices.VPos.Entity")]
    [System.SerializableAttribute()]
    public partial class SaleParameters : object {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Amount { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int BonusId { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ClientReferenceCode { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PL_WEB_API.svcNetTahsilatWelrovel.CreditCard CreditCard { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PL_WEB_API.svcNetTahsilatWelrovel.CustomDynamicData[] CustomDynamicData { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Installment { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReturnUrl { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Use3d { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UseSafeKey { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int VirtualPosId { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SaleResult", Namespace="http://schemas.datacontract.org/2004/07/eCozum.Practices.VPos.Entity")]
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
        public string ReferenceCode { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ThreeDUrl { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TransactionId { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TransactionStatusId { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CommitParameters", Namespace="http://schemas.datacontract.org/2004/07/eCozum.Practices.VPos.Entity")]
    [System.SerializableAttribute()]
    public partial class CommitParameters : object {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PaymentGuid { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="VirtualPos", Namespace="http://schemas.datacontract.org/2004/07/eCozum.Practices.VPos.Entity")]
    [System.SerializableAttribute()]
    public partial class VirtualPos : object {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BankName { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PL_WEB_API.svcNetTahsilatWelrovel.ComissionRate[] ComissionRates { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int VPosId { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ComissionRate", Namespace="http://schemas.datacontract.org/2004/07/eCozum.Practices.VPos.Entity")]
    [System.SerializableAttribute()]
    public partial class ComissionRate : object {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Instalment { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rate { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="VirtualPosListResult", Namespace="http://schemas.datacontract.org/2004/07/eCozum.Practices.VPos.Entity")]
    [System.SerializableAttribute()]
    public partial class VirtualPosListResult : object {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BinBankName { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsSuccess { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PL_WEB_API.svcNetTahsilatWelrovel.VirtualPos[] VirtualPoses { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CampaignProccessResult", Namespace="http://schemas.datacontract.org/2004/07/eCozum.Practices.VPos.Entity")]
    [System.SerializableAttribute()]
    public partial class CampaignProccessResult : object {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CampaignProcessParameters", Namespace="http://schemas.datacontract.org/2004/07/eCozum.Practices.VPos.Entity")]
    [System.SerializableAttribute()]
    public partial class CampaignProcessParameters : object {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="StatusInquiryTransaction", Namespace="http://schemas.datacontract.org/2004/07/eCozum.Practices.VPos.Entity")]
    [System.SerializableAttribute()]
    public partial class StatusInquiryTransaction : object {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Transaction", Namespace="http://schemas.datacontract.org/2004/07/eCozum.Practices.VPos.Entity")]
    [System.SerializableAttribute()]
    public partial class Transaction : object {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PaymentProccessResult", Namespace="http://schemas.datacontract.org/2004/07/eCozum.Practices.VPos.Entity")]
    [System.SerializableAttribute()]
    public partial class PaymentProccessResult : object {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PaymentProccessParameters", Namespace="http://schemas.datacontract.org/2004/07/eCozum.Practices.VPos.Entity")]
    [System.SerializableAttribute()]
    public partial class PaymentProccessParameters : object {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="NameValue", Namespace="http://schemas.datacontract.org/2004/07/eCozum.Practices.VPos.Entity")]
    [System.SerializableAttribute()]
    public partial class NameValue : object {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Payment3DContent", Namespace="http://schemas.datacontract.org/2004/07/eCozum.Practices.VPos.Entity")]
    [System.SerializableAttribute()]
    public partial class Payment3DContent : object {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RecurringPaymentResponseBase", Namespace="http://schemas.datacontract.org/2004/07/eCozum.Practices.VPos.Entity")]
    [System.SerializableAttribute()]
    public partial class RecurringPaymentResponseBase : object {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RecurringPaymentProcessParameters", Namespace="http://schemas.datacontract.org/2004/07/eCozum.Practices.VPos.Entity")]
    [System.SerializableAttribute()]
    public partial class RecurringPaymentProcessParameters : object {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RecurringQueryResponse", Namespace="http://schemas.datacontract.org/2004/07/eCozum.Practices.VPos.Entity")]
    [System.SerializableAttribute()]
    public partial class RecurringQueryResponse : object {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TokenProcessResult", Namespace="http://schemas.datacontract.org/2004/07/eCozum.Practices.VPos.Entity")]
    [System.SerializableAttribute()]
    public partial class TokenProcessResult : object {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SaveCreditCardRequest", Namespace="http://schemas.datacontract.org/2004/07/eCozum.Practices.VPos.Entity")]
    [System.SerializableAttribute()]
    public partial class SaveCreditCardRequest : object {
    }
    
}
