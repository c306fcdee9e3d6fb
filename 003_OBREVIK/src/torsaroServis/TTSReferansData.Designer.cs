namespace OBREVIK.torsaroServis {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AksiyonTip", Namespace="http://schemas.datacontract.org/2004/07/TTS.BizObj")]
    public enum AksiyonTip : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TesisGirisi = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Dolum = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TesisCikisi = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BayiTeslim = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MusteriTeslim = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Ret = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Virman = 6,
    }
}
