namespace OBREVIK.torsaroServis {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TupUygunlukIsareti", Namespace="http://schemas.datacontract.org/2004/07/TTS.BizObj")]
    public enum TupUygunlukIsareti : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="Hicbiri")]
        Hicbiri = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="Pi")]
        Pi = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="Epsilon")]
        Epsilon = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="Ce")]
        Ce = 3,
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="torsaroServis.ITTSService")]
    public interface ITTSService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITTSService/OturumAc", ReplyAction="http://tempuri.org/ITTSService/OturumAcResponse")]
        System.Guid OturumAc(string userName, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITTSService/OturumAc", ReplyAction="http://tempuri.org/ITTSService/OturumAcResponse")]
        System.Threading.Tasks.Task<System.Guid> OturumAcAsync(string userName, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITTSService/OturumDogrulaVeUzat", ReplyAction="http://tempuri.org/ITTSService/OturumDogrulaVeUzatResponse")]
        System.Guid OturumDogrulaVeUzat(System.Guid tokenId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITTSService/OturumDogrulaVeUzat", ReplyAction="http://tempuri.org/ITTSService/OturumDogrulaVeUzatResponse")]
        System.Threading.Tasks.Task<System.Guid> OturumDogrulaVeUzatAsync(System.Guid tokenId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITTSService/KimlikRezerve", ReplyAction="http://tempuri.org/ITTSService/KimlikRezerveResponse")]
        System.Guid[] KimlikRezerve();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITTSService/KimlikRezerve", ReplyAction="http://tempuri.org/ITTSService/KimlikRezerveResponse")]
        System.Threading.Tasks.Task<System.Guid[]> KimlikRezerveAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITTSService/KimlikHatalandir", ReplyAction="http://tempuri.org/ITTSService/KimlikHatalandirResponse")]
        OBREVIK.torsaroServis.DefectedKey KimlikHatalandir(System.Guid kimlik);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITTSService/KimlikHatalandir", ReplyAction="http://tempuri.org/ITTSService/KimlikHatalandirResponse")]
        System.Threading.Tasks.Task<OBREVIK.torsaroServis.DefectedKey> KimlikHatalandirAsync(System.Guid kimlik);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITTSService/TupTescil", ReplyAction="http://tempuri.org/ITTSService/TupTescilResponse")]
        OBREVIK.torsaroServis.Tup TupTescil(System.Guid rezerveKimlik, System.DateTime beyanEdilenIslemZamani, OBREVIK.torsaroServis.TupTescilBilgisi tupTescilBilgisi);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITTSService/TupTescil", ReplyAction="http://tempuri.org/ITTSService/TupTescilResponse")]
        System.Threading.Tasks.Task<OBREVIK.torsaroServis.Tup> TupTescilAsync(System.Guid rezerveKimlik, System.DateTime beyanEdilenIslemZamani, OBREVIK.torsaroServis.TupTescilBilgisi tupTescilBilgisi);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITTSService/TupTesisGiris", ReplyAction="http://tempuri.org/ITTSService/TupTesisGirisResponse")]
        OBREVIK.torsaroServis.TesisGiris TupTesisGiris(System.Guid tupId, System.DateTime beyanEdilenIslemZamani);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITTSService/TupTesisGiris", ReplyAction="http://tempuri.org/ITTSService/TupTesisGirisResponse")]
        System.Threading.Tasks.Task<OBREVIK.torsaroServis.TesisGiris> TupTesisGirisAsync(System.Guid tupId, System.DateTime beyanEdilenIslemZamani);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITTSService/TupTesisCikis", ReplyAction="http://tempuri.org/ITTSService/TupTesisCikisResponse")]
        OBREVIK.torsaroServis.TesisCikis TupTesisCikis(System.Guid tupId, System.DateTime beyanEdilenIslemZamani);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITTSService/TupTesisCikis", ReplyAction="http://tempuri.org/ITTSService/TupTesisCikisResponse")]
        System.Threading.Tasks.Task<OBREVIK.torsaroServis.TesisCikis> TupTesisCikisAsync(System.Guid tupId, System.DateTime beyanEdilenIslemZamani);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITTSService/TupDolum", ReplyAction="http://tempuri.org/ITTSService/TupDolumResponse")]
        OBREVIK.torsaroServis.Dolum TupDolum(System.Guid tupId, decimal dolumBasinci, System.Guid gazId, System.DateTime beyanEdilenIslemZamani);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITTSService/TupDolum", ReplyAction="http://tempuri.org/ITTSService/TupDolumResponse")]
        System.Threading.Tasks.Task<OBREVIK.torsaroServis.Dolum> TupDolumAsync(System.Guid tupId, decimal dolumBasinci, System.Guid gazId, System.DateTime beyanEdilenIslemZamani);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITTSService/TupReddet", ReplyAction="http://tempuri.org/ITTSService/TupReddetResponse")]
        OBREVIK.torsaroServis.Ret TupReddet(System.Guid tupId, string reddetmeNedeni, System.DateTime beyanEdilenIslemZamani);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITTSService/TupReddet", ReplyAction="http://tempuri.org/ITTSService/TupReddetResponse")]
        System.Threading.Tasks.Task<OBREVIK.torsaroServis.Ret> TupReddetAsync(System.Guid tupId, string reddetmeNedeni, System.DateTime beyanEdilenIslemZamani);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITTSService/TupMusteriTeslim", ReplyAction="http://tempuri.org/ITTSService/TupMusteriTeslimResponse")]
        OBREVIK.torsaroServis.MusteriTeslim TupMusteriTeslim(System.Guid tupId, string TCKMersisNo, System.DateTime beyanEdilenIslemZamani);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITTSService/TupMusteriTeslim", ReplyAction="http://tempuri.org/ITTSService/TupMusteriTeslimResponse")]
        System.Threading.Tasks.Task<OBREVIK.torsaroServis.MusteriTeslim> TupMusteriTeslimAsync(System.Guid tupId, string TCKMersisNo, System.DateTime beyanEdilenIslemZamani);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITTSService/TupBayiTeslim", ReplyAction="http://tempuri.org/ITTSService/TupBayiTeslimResponse")]
        OBREVIK.torsaroServis.BayiTeslim TupBayiTeslim(System.Guid tupId, string TCKMersisNo, System.DateTime beyanEdilenIslemZamani);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITTSService/TupBayiTeslim", ReplyAction="http://tempuri.org/ITTSService/TupBayiTeslimResponse")]
        System.Threading.Tasks.Task<OBREVIK.torsaroServis.BayiTeslim> TupBayiTeslimAsync(System.Guid tupId, string TCKMersisNo, System.DateTime beyanEdilenIslemZamani);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITTSService/TumTupUreticileriniAl", ReplyAction="http://tempuri.org/ITTSService/TumTupUreticileriniAlResponse")]
        OBREVIK.torsaroServis.TupUretici[] TumTupUreticileriniAl();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITTSService/TumTupUreticileriniAl", ReplyAction="http://tempuri.org/ITTSService/TumTupUreticileriniAlResponse")]
        System.Threading.Tasks.Task<OBREVIK.torsaroServis.TupUretici[]> TumTupUreticileriniAlAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITTSService/TupDemetiTesisGiris", ReplyAction="http://tempuri.org/ITTSService/TupDemetiTesisGirisResponse")]
        OBREVIK.torsaroServis.TesisGiris TupDemetiTesisGiris(System.Guid tupDemetiId, System.DateTime beyanEdilenIslemZamani);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITTSService/TupDemetiTesisGiris", ReplyAction="http://tempuri.org/ITTSService/TupDemetiTesisGirisResponse")]
        System.Threading.Tasks.Task<OBREVIK.torsaroServis.TesisGiris> TupDemetiTesisGirisAsync(System.Guid tupDemetiId, System.DateTime beyanEdilenIslemZamani);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITTSService/TupDemetiTesisCikis", ReplyAction="http://tempuri.org/ITTSService/TupDemetiTesisCikisResponse")]
        OBREVIK.torsaroServis.TesisCikis TupDemetiTesisCikis(System.Guid tupDemetiId, System.DateTime beyanEdilenIslemZamani);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITTSService/TupDemetiTesisCikis", ReplyAction="http://tempuri.org/ITTSService/TupDemetiTesisCikisResponse")]
        System.Threading.Tasks.Task<OBREVIK.torsaroServis.TesisCikis> TupDemetiTesisCikisAsync(System.Guid tupDemetiId, System.DateTime beyanEdilenIslemZamani);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITTSService/TupDemetiDolum", ReplyAction="http://tempuri.org/ITTSService/TupDemetiDolumResponse")]
        OBREVIK.torsaroServis.Dolum TupDemetiDolum(System.Guid tupDemetiId, decimal dolumBasinci, System.Guid gazId, System.DateTime beyanEdilenIslemZamani);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITTSService/TupDemetiDolum", ReplyAction="http://tempuri.org/ITTSService/TupDemetiDolumResponse")]
        System.Threading.Tasks.Task<OBREVIK.torsaroServis.Dolum> TupDemetiDolumAsync(System.Guid tupDemetiId, decimal dolumBasinci, System.Guid gazId, System.DateTime beyanEdilenIslemZamani);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITTSService/TupDemetiReddet", ReplyAction="http://tempuri.org/ITTSService/TupDemetiReddetResponse")]
        OBREVIK.torsaroServis.Ret TupDemetiReddet(System.Guid tupDemetiId, string reddetmeNedeni, System.DateTime beyanEdilenIslemZamani);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITTSService/TupDemetiReddet", ReplyAction="http://tempuri.org/ITTSService/TupDemetiReddetResponse")]
        System.Threading.Tasks.Task<OBREVIK.torsaroServis.Ret> TupDemetiReddetAsync(System.Guid tupDemetiId, string reddetmeNedeni, System.DateTime beyanEdilenIslemZamani);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITTSService/TupDemetiMusteriTeslim", ReplyAction="http://tempuri.org/ITTSService/TupDemetiMusteriTeslimResponse")]
        OBREVIK.torsaroServis.MusteriTeslim TupDemetiMusteriTeslim(System.Guid tupDemetiId, string TCKMersisNo, System.DateTime beyanEdilenIslemZamani);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITTSService/TupDemetiMusteriTeslim", ReplyAction="http://tempuri.org/ITTSService/TupDemetiMusteriTeslimResponse")]
        System.Threading.Tasks.Task<OBREVIK.torsaroServis.MusteriTeslim> TupDemetiMusteriTeslimAsync(System.Guid tupDemetiId, string TCKMersisNo, System.DateTime beyanEdilenIslemZamani);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITTSService/TupDemetiBayiTeslim", ReplyAction="http://tempuri.org/ITTSService/TupDemetiBayiTeslimResponse")]
        OBREVIK.torsaroServis.BayiTeslim TupDemetiBayiTeslim(System.Guid tupDemetiId, string TCKMersisNo, System.DateTime beyanEdilenIslemZamani);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITTSService/TupDemetiBayiTeslim", ReplyAction="http://tempuri.org/ITTSService/TupDemetiBayiTeslimResponse")]
        System.Threading.Tasks.Task<OBREVIK.torsaroServis.BayiTeslim> TupDemetiBayiTeslimAsync(System.Guid tupDemetiId, string TCKMersisNo, System.DateTime beyanEdilenIslemZamani);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITTSService/TupDemetiTescil", ReplyAction="http://tempuri.org/ITTSService/TupDemetiTescilResponse")]
        OBREVIK.torsaroServis.TupDemeti TupDemetiTescil(System.Guid rezerveKimlik, OBREVIK.torsaroServis.TupDemetiTescilBilgisi tdtb, System.DateTime beyanEdilenIslemZamani);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITTSService/TupDemetiTescil", ReplyAction="http://tempuri.org/ITTSService/TupDemetiTescilResponse")]
        System.Threading.Tasks.Task<OBREVIK.torsaroServis.TupDemeti> TupDemetiTescilAsync(System.Guid rezerveKimlik, OBREVIK.torsaroServis.TupDemetiTescilBilgisi tdtb, System.DateTime beyanEdilenIslemZamani);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITTSService/TupDemetiniDagit", ReplyAction="http://tempuri.org/ITTSService/TupDemetiniDagitResponse")]
        OBREVIK.torsaroServis.Tup[] TupDemetiniDagit(System.Guid tupDemetiId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITTSService/TupDemetiniDagit", ReplyAction="http://tempuri.org/ITTSService/TupDemetiniDagitResponse")]
        System.Threading.Tasks.Task<OBREVIK.torsaroServis.Tup[]> TupDemetiniDagitAsync(System.Guid tupDemetiId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITTSService/TumGazCinsleriniAl", ReplyAction="http://tempuri.org/ITTSService/TumGazCinsleriniAlResponse")]
        OBREVIK.torsaroServis.Gaz[] TumGazCinsleriniAl();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITTSService/TumGazCinsleriniAl", ReplyAction="http://tempuri.org/ITTSService/TumGazCinsleriniAlResponse")]
        System.Threading.Tasks.Task<OBREVIK.torsaroServis.Gaz[]> TumGazCinsleriniAlAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITTSService/TumMuayeneSonuclariAl", ReplyAction="http://tempuri.org/ITTSService/TumMuayeneSonuclariAlResponse")]
        OBREVIK.torsaroServis.Sonuc[] TumMuayeneSonuclariAl();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITTSService/TumMuayeneSonuclariAl", ReplyAction="http://tempuri.org/ITTSService/TumMuayeneSonuclariAlResponse")]
        System.Threading.Tasks.Task<OBREVIK.torsaroServis.Sonuc[]> TumMuayeneSonuclariAlAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITTSService/TumTestleriAl", ReplyAction="http://tempuri.org/ITTSService/TumTestleriAlResponse")]
        OBREVIK.torsaroServis.Test[] TumTestleriAl();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITTSService/TumTestleriAl", ReplyAction="http://tempuri.org/ITTSService/TumTestleriAlResponse")]
        System.Threading.Tasks.Task<OBREVIK.torsaroServis.Test[]> TumTestleriAlAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITTSService/TupMuayene", ReplyAction="http://tempuri.org/ITTSService/TupMuayeneResponse")]
        OBREVIK.torsaroServis.Muayene TupMuayene(System.Guid tupId, System.Guid sonucId, System.DateTime muayeneGecerlilikTarihi, System.DateTime beyanEdilenIslemZamani, OBREVIK.torsaroServis.TestSonucBilgisi[] testSonuclari);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITTSService/TupMuayene", ReplyAction="http://tempuri.org/ITTSService/TupMuayeneResponse")]
        System.Threading.Tasks.Task<OBREVIK.torsaroServis.Muayene> TupMuayeneAsync(System.Guid tupId, System.Guid sonucId, System.DateTime muayeneGecerlilikTarihi, System.DateTime beyanEdilenIslemZamani, OBREVIK.torsaroServis.TestSonucBilgisi[] testSonuclari);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITTSService/GazTescil", ReplyAction="http://tempuri.org/ITTSService/GazTescilResponse")]
        OBREVIK.torsaroServis.Gaz GazTescil(string ad, string formul);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITTSService/GazTescil", ReplyAction="http://tempuri.org/ITTSService/GazTescilResponse")]
        System.Threading.Tasks.Task<OBREVIK.torsaroServis.Gaz> GazTescilAsync(string ad, string formul);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITTSService/TumIthalatcilariAl", ReplyAction="http://tempuri.org/ITTSService/TumIthalatcilariAlResponse")]
        OBREVIK.torsaroServis.Ithalatci[] TumIthalatcilariAl();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITTSService/TumIthalatcilariAl", ReplyAction="http://tempuri.org/ITTSService/TumIthalatcilariAlResponse")]
        System.Threading.Tasks.Task<OBREVIK.torsaroServis.Ithalatci[]> TumIthalatcilariAlAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITTSService/IthalatciTescil", ReplyAction="http://tempuri.org/ITTSService/IthalatciTescilResponse")]
        OBREVIK.torsaroServis.Ithalatci IthalatciTescil(string adi);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITTSService/IthalatciTescil", ReplyAction="http://tempuri.org/ITTSService/IthalatciTescilResponse")]
        System.Threading.Tasks.Task<OBREVIK.torsaroServis.Ithalatci> IthalatciTescilAsync(string adi);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITTSService/TupUreticisiTescil", ReplyAction="http://tempuri.org/ITTSService/TupUreticisiTescilResponse")]
        OBREVIK.torsaroServis.TupUretici TupUreticisiTescil(string adi, string unvani, string sicilNo, string vergiNo, string adresi, string websitesi, string telefonNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITTSService/TupUreticisiTescil", ReplyAction="http://tempuri.org/ITTSService/TupUreticisiTescilResponse")]
        System.Threading.Tasks.Task<OBREVIK.torsaroServis.TupUretici> TupUreticisiTescilAsync(string adi, string unvani, string sicilNo, string vergiNo, string adresi, string websitesi, string telefonNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITTSService/TupVirman", ReplyAction="http://tempuri.org/ITTSService/TupVirmanResponse")]
        OBREVIK.torsaroServis.Virman TupVirman(System.Guid tupId, System.DateTime beyanEdilenIslemZamani);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITTSService/TupVirman", ReplyAction="http://tempuri.org/ITTSService/TupVirmanResponse")]
        System.Threading.Tasks.Task<OBREVIK.torsaroServis.Virman> TupVirmanAsync(System.Guid tupId, System.DateTime beyanEdilenIslemZamani);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITTSService/TupDemetiniAl", ReplyAction="http://tempuri.org/ITTSService/TupDemetiniAlResponse")]
        OBREVIK.torsaroServis.TupDemeti TupDemetiniAl(System.Guid tupDemetiId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITTSService/TupDemetiniAl", ReplyAction="http://tempuri.org/ITTSService/TupDemetiniAlResponse")]
        System.Threading.Tasks.Task<OBREVIK.torsaroServis.TupDemeti> TupDemetiniAlAsync(System.Guid tupDemetiId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITTSService/TupBilgileriAl", ReplyAction="http://tempuri.org/ITTSService/TupBilgileriAlResponse")]
        OBREVIK.torsaroServis.Tup TupBilgileriAl(System.Guid tupId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITTSService/TupBilgileriAl", ReplyAction="http://tempuri.org/ITTSService/TupBilgileriAlResponse")]
        System.Threading.Tasks.Task<OBREVIK.torsaroServis.Tup> TupBilgileriAlAsync(System.Guid tupId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITTSService/TupBilgileriAlExtended", ReplyAction="http://tempuri.org/ITTSService/TupBilgileriAlExtendedResponse")]
        OBREVIK.torsaroServis.Tup TupBilgileriAlExtended(string seriNo, System.Guid ureticiId, System.DateTime imalatTarihi);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITTSService/TupBilgileriAlExtended", ReplyAction="http://tempuri.org/ITTSService/TupBilgileriAlExtendedResponse")]
        System.Threading.Tasks.Task<OBREVIK.torsaroServis.Tup> TupBilgileriAlExtendedAsync(string seriNo, System.Guid ureticiId, System.DateTime imalatTarihi);
    }
}
