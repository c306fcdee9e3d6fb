namespace OBREVIK.torsaroServis {
    using System;


    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class TTSServiceClient : System.ServiceModel.ClientBase<ITTSService>, ITTSService {
        
        public TTSServiceClient() {
        }
        
        public TTSServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public TTSServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public TTSServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public TTSServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public System.Guid OturumAc(string userName, string password) {
            return base.Channel.OturumAc(userName, password);
        }
        
        public System.Threading.Tasks.Task<System.Guid> OturumAcAsync(string userName, string password) {
            return base.Channel.OturumAcAsync(userName, password);
        }
        
        public System.Guid OturumDogrulaVeUzat(System.Guid tokenId) {
            return base.Channel.OturumDogrulaVeUzat(tokenId);
        }
        
        public System.Threading.Tasks.Task<System.Guid> OturumDogrulaVeUzatAsync(System.Guid tokenId) {
            return base.Channel.OturumDogrulaVeUzatAsync(tokenId);
        }
        
        public System.Guid[] KimlikRezerve() {
            return base.Channel.KimlikRezerve();
        }
        
        public System.Threading.Tasks.Task<System.Guid[]> KimlikRezerveAsync() {
            return base.Channel.KimlikRezerveAsync();
        }
        
        public OBREVIK.torsaroServis.DefectedKey KimlikHatalandir(System.Guid kimlik) {
            return base.Channel.KimlikHatalandir(kimlik);
        }
        
        public System.Threading.Tasks.Task<OBREVIK.torsaroServis.DefectedKey> KimlikHatalandirAsync(System.Guid kimlik) {
            return base.Channel.KimlikHatalandirAsync(kimlik);
        }
        
        public OBREVIK.torsaroServis.Tup TupTescil(System.Guid rezerveKimlik, System.DateTime beyanEdilenIslemZamani, OBREVIK.torsaroServis.TupTescilBilgisi tupTescilBilgisi) {
            return base.Channel.TupTescil(rezerveKimlik, beyanEdilenIslemZamani, tupTescilBilgisi);
        }
        
        public System.Threading.Tasks.Task<OBREVIK.torsaroServis.Tup> TupTescilAsync(System.Guid rezerveKimlik, System.DateTime beyanEdilenIslemZamani, OBREVIK.torsaroServis.TupTescilBilgisi tupTescilBilgisi) {
            return base.Channel.TupTescilAsync(rezerveKimlik, beyanEdilenIslemZamani, tupTescilBilgisi);
        }
        
        public OBREVIK.torsaroServis.TesisGiris TupTesisGiris(System.Guid tupId, System.DateTime beyanEdilenIslemZamani) {
            return base.Channel.TupTesisGiris(tupId, beyanEdilenIslemZamani);
        }
        
        public System.Threading.Tasks.Task<OBREVIK.torsaroServis.TesisGiris> TupTesisGirisAsync(System.Guid tupId, System.DateTime beyanEdilenIslemZamani) {
            return base.Channel.TupTesisGirisAsync(tupId, beyanEdilenIslemZamani);
        }
        
        public OBREVIK.torsaroServis.TesisCikis TupTesisCikis(System.Guid tupId, System.DateTime beyanEdilenIslemZamani) {
            return base.Channel.TupTesisCikis(tupId, beyanEdilenIslemZamani);
        }
        
        public System.Threading.Tasks.Task<OBREVIK.torsaroServis.TesisCikis> TupTesisCikisAsync(System.Guid tupId, System.DateTime beyanEdilenIslemZamani) {
            return base.Channel.TupTesisCikisAsync(tupId, beyanEdilenIslemZamani);
        }
        
        public OBREVIK.torsaroServis.Dolum TupDolum(System.Guid tupId, decimal dolumBasinci, System.Guid gazId, System.DateTime beyanEdilenIslemZamani) {
            return base.Channel.TupDolum(tupId, dolumBasinci, gazId, beyanEdilenIslemZamani);
        }
        
        public System.Threading.Tasks.Task<OBREVIK.torsaroServis.Dolum> TupDolumAsync(System.Guid tupId, decimal dolumBasinci, System.Guid gazId, System.DateTime beyanEdilenIslemZamani) {
            return base.Channel.TupDolumAsync(tupId, dolumBasinci, gazId, beyanEdilenIslemZamani);
        }
        
        public OBREVIK.torsaroServis.Ret TupReddet(System.Guid tupId, string reddetmeNedeni, System.DateTime beyanEdilenIslemZamani) {
            return base.Channel.TupReddet(tupId, reddetmeNedeni, beyanEdilenIslemZamani);
        }
        
        public System.Threading.Tasks.Task<OBREVIK.torsaroServis.Ret> TupReddetAsync(System.Guid tupId, string reddetmeNedeni, System.DateTime beyanEdilenIslemZamani) {
            return base.Channel.TupReddetAsync(tupId, reddetmeNedeni, beyanEdilenIslemZamani);
        }
        
        public OBREVIK.torsaroServis.MusteriTeslim TupMusteriTeslim(System.Guid tupId, string TCKMersisNo, System.DateTime beyanEdilenIslemZamani) {
            return base.Channel.TupMusteriTeslim(tupId, TCKMersisNo, beyanEdilenIslemZamani);
        }
        
        public System.Threading.Tasks.Task<OBREVIK.torsaroServis.MusteriTeslim> TupMusteriTeslimAsync(System.Guid tupId, string TCKMersisNo, System.DateTime beyanEdilenIslemZamani) {
            return base.Channel.TupMusteriTeslimAsync(tupId, TCKMersisNo, beyanEdilenIslemZamani);
        }
        
        public OBREVIK.torsaroServis.BayiTeslim TupBayiTeslim(System.Guid tupId, string TCKMersisNo, System.DateTime beyanEdilenIslemZamani) {
            return base.Channel.TupBayiTeslim(tupId, TCKMersisNo, beyanEdilenIslemZamani);
        }
        
        public System.Threading.Tasks.Task<OBREVIK.torsaroServis.BayiTeslim> TupBayiTeslimAsync(System.Guid tupId, string TCKMersisNo, System.DateTime beyanEdilenIslemZamani) {
            return base.Channel.TupBayiTeslimAsync(tupId, TCKMersisNo, beyanEdilenIslemZamani);
        }
        
        public OBREVIK.torsaroServis.TupUretici[] TumTupUreticileriniAl() {
            return base.Channel.TumTupUreticileriniAl();
        }
        
        public System.Threading.Tasks.Task<OBREVIK.torsaroServis.TupUretici[]> TumTupUreticileriniAlAsync() {
            return base.Channel.TumTupUreticileriniAlAsync();
        }
        
        public OBREVIK.torsaroServis.TesisGiris TupDemetiTesisGiris(System.Guid tupDemetiId, System.DateTime beyanEdilenIslemZamani) {
            return base.Channel.TupDemetiTesisGiris(tupDemetiId, beyanEdilenIslemZamani);
        }
        
        public System.Threading.Tasks.Task<OBREVIK.torsaroServis.TesisGiris> TupDemetiTesisGirisAsync(System.Guid tupDemetiId, System.DateTime beyanEdilenIslemZamani) {
            return base.Channel.TupDemetiTesisGirisAsync(tupDemetiId, beyanEdilenIslemZamani);
        }
        
        public OBREVIK.torsaroServis.TesisCikis TupDemetiTesisCikis(System.Guid tupDemetiId, System.DateTime beyanEdilenIslemZamani) {
            return base.Channel.TupDemetiTesisCikis(tupDemetiId, beyanEdilenIslemZamani);
        }
        
        public System.Threading.Tasks.Task<OBREVIK.torsaroServis.TesisCikis> TupDemetiTesisCikisAsync(System.Guid tupDemetiId, System.DateTime beyanEdilenIslemZamani) {
            return base.Channel.TupDemetiTesisCikisAsync(tupDemetiId, beyanEdilenIslemZamani);
        }
        
        public OBREVIK.torsaroServis.Dolum TupDemetiDolum(System.Guid tupDemetiId, decimal dolumBasinci, System.Guid gazId, System.DateTime beyanEdilenIslemZamani) {
            return base.Channel.TupDemetiDolum(tupDemetiId, dolumBasinci, gazId, beyanEdilenIslemZamani);
        }
        
        public System.Threading.Tasks.Task<OBREVIK.torsaroServis.Dolum> TupDemetiDolumAsync(System.Guid tupDemetiId, decimal dolumBasinci, System.Guid gazId, System.DateTime beyanEdilenIslemZamani) {
            return base.Channel.TupDemetiDolumAsync(tupDemetiId, dolumBasinci, gazId, beyanEdilenIslemZamani);
        }
        
        public OBREVIK.torsaroServis.Ret TupDemetiReddet(System.Guid tupDemetiId, string reddetmeNedeni, System.DateTime beyanEdilenIslemZamani) {
            return base.Channel.TupDemetiReddet(tupDemetiId, reddetmeNedeni, beyanEdilenIslemZamani);
        }
        
        public System.Threading.Tasks.Task<OBREVIK.torsaroServis.Ret> TupDemetiReddetAsync(System.Guid tupDemetiId, string reddetmeNedeni, System.DateTime beyanEdilenIslemZamani) {
            return base.Channel.TupDemetiReddetAsync(tupDemetiId, reddetmeNedeni, beyanEdilenIslemZamani);
        }
        
        public OBREVIK.torsaroServis.MusteriTeslim TupDemetiMusteriTeslim(System.Guid tupDemetiId, string TCKMersisNo, System.DateTime beyanEdilenIslemZamani) {
            return base.Channel.TupDemetiMusteriTeslim(tupDemetiId, TCKMersisNo, beyanEdilenIslemZamani);
        }
        
        public System.Threading.Tasks.Task<OBREVIK.torsaroServis.MusteriTeslim> TupDemetiMusteriTeslimAsync(System.Guid tupDemetiId, string TCKMersisNo, System.DateTime beyanEdilenIslemZamani) {
            return base.Channel.TupDemetiMusteriTeslimAsync(tupDemetiId, TCKMersisNo, beyanEdilenIslemZamani);
        }
        
        public OBREVIK.torsaroServis.BayiTeslim TupDemetiBayiTeslim(System.Guid tupDemetiId, string TCKMersisNo, System.DateTime beyanEdilenIslemZamani) {
            return base.Channel.TupDemetiBayiTeslim(tupDemetiId, TCKMersisNo, beyanEdilenIslemZamani);
        }
        
        public System.Threading.Tasks.Task<OBREVIK.torsaroServis.BayiTeslim> TupDemetiBayiTeslimAsync(System.Guid tupDemetiId, string TCKMersisNo, System.DateTime beyanEdilenIslemZamani) {
            return base.Channel.TupDemetiBayiTeslimAsync(tupDemetiId, TCKMersisNo, beyanEdilenIslemZamani);
        }
        
        public OBREVIK.torsaroServis.TupDemeti TupDemetiTescil(System.Guid rezerveKimlik, OBREVIK.torsaroServis.TupDemetiTescilBilgisi tdtb, System.DateTime beyanEdilenIslemZamani) {
            return base.Channel.TupDemetiTescil(rezerveKimlik, tdtb, beyanEdilenIslemZamani);
        }
        
        public System.Threading.Tasks.Task<OBREVIK.torsaroServis.TupDemeti> TupDemetiTescilAsync(System.Guid rezerveKimlik, OBREVIK.torsaroServis.TupDemetiTescilBilgisi tdtb, System.DateTime beyanEdilenIslemZamani) {
            return base.Channel.TupDemetiTescilAsync(rezerveKimlik, tdtb, beyanEdilenIslemZamani);
        }
        
        public OBREVIK.torsaroServis.Tup[] TupDemetiniDagit(System.Guid tupDemetiId) {
            return base.Channel.TupDemetiniDagit(tupDemetiId);
        }
        
        public System.Threading.Tasks.Task<OBREVIK.torsaroServis.Tup[]> TupDemetiniDagitAsync(System.Guid tupDemetiId) {
            return base.Channel.TupDemetiniDagitAsync(tupDemetiId);
        }
        
        public OBREVIK.torsaroServis.Gaz[] TumGazCinsleriniAl() {
            return base.Channel.TumGazCinsleriniAl();
        }
        
        public System.Threading.Tasks.Task<OBREVIK.torsaroServis.Gaz[]> TumGazCinsleriniAlAsync() {
            return base.Channel.TumGazCinsleriniAlAsync();
        }
        
        public OBREVIK.torsaroServis.Sonuc[] TumMuayeneSonuclariAl() {
            return base.Channel.TumMuayeneSonuclariAl();
        }
        
        public System.Threading.Tasks.Task<OBREVIK.torsaroServis.Sonuc[]> TumMuayeneSonuclariAlAsync() {
            return base.Channel.TumMuayeneSonuclariAlAsync();
        }
        
        public OBREVIK.torsaroServis.Test[] TumTestleriAl() {
            return base.Channel.TumTestleriAl();
        }
        
        public System.Threading.Tasks.Task<OBREVIK.torsaroServis.Test[]> TumTestleriAlAsync() {
            return base.Channel.TumTestleriAlAsync();
        }
        
        public OBREVIK.torsaroServis.Muayene TupMuayene(System.Guid tupId, System.Guid sonucId, System.DateTime muayeneGecerlilikTarihi, System.DateTime beyanEdilenIslemZamani, OBREVIK.torsaroServis.TestSonucBilgisi[] testSonuclari) {
            return base.Channel.TupMuayene(tupId, sonucId, muayeneGecerlilikTarihi, beyanEdilenIslemZamani, testSonuclari);
        }
        
        public System.Threading.Tasks.Task<OBREVIK.torsaroServis.Muayene> TupMuayeneAsync(System.Guid tupId, System.Guid sonucId, System.DateTime muayeneGecerlilikTarihi, System.DateTime beyanEdilenIslemZamani, OBREVIK.torsaroServis.TestSonucBilgisi[] testSonuclari) {
            return base.Channel.TupMuayeneAsync(tupId, sonucId, muayeneGecerlilikTarihi, beyanEdilenIslemZamani, testSonuclari);
        }
        
        public OBREVIK.torsaroServis.Gaz GazTescil(string ad, string formul) {
            return base.Channel.GazTescil(ad, formul);
        }
        
        public System.Threading.Tasks.Task<OBREVIK.torsaroServis.Gaz> GazTescilAsync(string ad, string formul) {
            return base.Channel.GazTescilAsync(ad, formul);
        }
        
        public OBREVIK.torsaroServis.Ithalatci[] TumIthalatcilariAl() {
            return base.Channel.TumIthalatcilariAl();
        }
        
        public System.Threading.Tasks.Task<OBREVIK.torsaroServis.Ithalatci[]> TumIthalatcilariAlAsync() {
            return base.Channel.TumIthalatcilariAlAsync();
        }
        
        public OBREVIK.torsaroServis.Ithalatci IthalatciTescil(string adi) {
            return base.Channel.IthalatciTescil(adi);
        }
        
        public System.Threading.Tasks.Task<OBREVIK.torsaroServis.Ithalatci> IthalatciTescilAsync(string adi) {
            return base.Channel.IthalatciTescilAsync(adi);
        }
        
        public OBREVIK.torsaroServis.TupUretici TupUreticisiTescil(string adi, string unvani, string sicilNo, string vergiNo, string adresi, string websitesi, string telefonNo) {
            return base.Channel.TupUreticisiTescil(adi, unvani, sicilNo, vergiNo, adresi, websitesi, telefonNo);
        }
        
        public System.Threading.Tasks.Task<OBREVIK.torsaroServis.TupUretici> TupUreticisiTescilAsync(string adi, string unvani, string sicilNo, string vergiNo, string adresi, string websitesi, string telefonNo) {
            return base.Channel.TupUreticisiTescilAsync(adi, unvani, sicilNo, vergiNo, adresi, websitesi, telefonNo);
        }
        
        public OBREVIK.torsaroServis.Virman TupVirman(System.Guid tupId, System.DateTime beyanEdilenIslemZamani) {
            return base.Channel.TupVirman(tupId, beyanEdilenIslemZamani);
        }
        
        public System.Threading.Tasks.Task<OBREVIK.torsaroServis.Virman> TupVirmanAsync(System.Guid tupId, System.DateTime beyanEdilenIslemZamani) {
            return base.Channel.TupVirmanAsync(tupId, beyanEdilenIslemZamani);
        }
        
        public OBREVIK.torsaroServis.TupDemeti TupDemetiniAl(System.Guid tupDemetiId) {
            return base.Channel.TupDemetiniAl(tupDemetiId);
        }
        
        public System.Threading.Tasks.Task<OBREVIK.torsaroServis.TupDemeti> TupDemetiniAlAsync(System.Guid tupDemetiId) {
            return base.Channel.TupDemetiniAlAsync(tupDemetiId);
        }
        
        public OBREVIK.torsaroServis.Tup TupBilgileriAl(System.Guid tupId) {
            return base.Channel.TupBilgileriAl(tupId);
        }
        
        public System.Threading.Tasks.Task<OBREVIK.torsaroServis.Tup> TupBilgileriAlAsync(System.Guid tupId) {
            return base.Channel.TupBilgileriAlAsync(tupId);
        }
        
        public OBREVIK.torsaroServis.Tup TupBilgileriAlExtended(string seriNo, System.Guid ureticiId, System.DateTime imalatTarihi) {
            return base.Channel.TupBilgileriAlExtended(seriNo, ureticiId, imalatTarihi);
        }
        
        public System.Threading.Tasks.Task<OBREVIK.torsaroServis.Tup> TupBilgileriAlExtendedAsync(string seriNo, System.Guid ureticiId, System.DateTime imalatTarihi) {
            return base.Channel.TupBilgileriAlExtendedAsync(seriNo, ureticiId, imalatTarihi);
        }
    }
}
