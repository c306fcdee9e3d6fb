namespace belreFen {
    using System.Runtime.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AppRespStatus", Namespace="http://schemas.datacontract.org/2004/07/CommonLib.Helpers")]
    public enum AppRespStatus : int {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TEMP = -99,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        SAVEDATAERROR = -12,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        PUSHQUEUEERROR = -11,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        SUSPEND = -5,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        DELETED = -4,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        FAIL = -1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        RAW = 0,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        PROCESSSED = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        SIGNED = 2,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        ENVELOPED = 3,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        EXTRACTED = 4,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        UNRECEIVED = 5,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        RECEIVED = 6,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        ENVELOPING = 21,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DocumentDataType", Namespace="http://schemas.datacontract.org/2004/07/eFaturaWebService")]
    public enum DocumentDataType : int {

        [System.Runtime.Serialization.EnumMemberAttribute()]
        UBL = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        PDF = 2,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EArchiveDocumentTypes", Namespace="http://schemas.datacontract.org/2004/07/eFaturaCoreLib.Common")]
    public enum EArchiveDocumentTypes : int {

        [System.Runtime.Serialization.EnumMemberAttribute()]
        INVOICE = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        REPORT = 2,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EArchiveInvoiceStatusForRecon", Namespace="http://schemas.datacontract.org/2004/07/CommonLib")]
    public enum EArchiveInvoiceStatusForRecon : int {

        [System.Runtime.Serialization.EnumMemberAttribute()]
        SUCCESS = 2,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        FAULT = -1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        QUEUE = 1,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetDocumentType", Namespace="http://schemas.datacontract.org/2004/07/eFaturaWebService")]
    public enum GetDocumentType : int {

        [System.Runtime.Serialization.EnumMemberAttribute()]
        EINVOICE = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        EARCHIVE = 2,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        APPLICATIONRESPONSE = 3,
    }
}
