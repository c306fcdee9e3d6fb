/*
 * Entity Framework 6 database-first context that exposes the database's tables and views as DbSet
 * properties and wraps three stored procedure function imports. It connects through either the
 * named config entry or a supplied string, and falls back to BaseRepository.conStrDoldur when the
 * supplied string is null or empty. The model must come from mapping metadata carried by the
 * connection string, because building it by Code First is blocked in OnModelCreating. Each
 * procedure wrapper turns nullable arguments into typed ObjectParameters and runs the import
 * through the underlying ObjectContext.
 */
namespace OBVOTIX.Model
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.Core.Objects;
    
    public partial class JalmevexLisansEntities : DbContext
    {
        /// <summary>
        /// The name= prefix makes EF read the connection string from the config file's
        /// connectionStrings entry of that name; if the entry is missing, EF throws instead of
        /// treating the text as a database name.
        /// </summary>
        public JalmevexLisansEntities()
            : base("name=JalmevexLisansEntities")
        {
        }
        /// <summary>
        /// A null or empty conStr is replaced by the string from BaseRepository.conStrDoldur; any
        /// other value goes to DbContext unchanged, as a full connection string or a name=...
        /// reference. Either way it has to be an entity connection string with model metadata, or
        /// the first use of the context reaches OnModelCreating and fails.
        /// </summary>
        public JalmevexLisansEntities(string conStr) : base(string.IsNullOrEmpty(conStr) ? BaseRepository.conStrDoldur() : conStr)
        {
        }
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Reached only when EF builds a Code First model, which happens when the connection
            // string lacks model metadata; the exception then surfaces on the first query or save,
            // not in the constructor.
            throw new UnintentionalCodeFirstException();
        }
    
        /// <summary>
        /// There is one set per mapped table or view. DbContext assigns these properties when the
        /// context is created, and because they are virtual they can be overridden in a subclass,
        /// for example to return in-memory sets.
        /// </summary>
        public virtual DbSet<MMX_PAGE> MMX_PAGE { get; set; }
        public virtual DbSet<NETPAKET_TBL_SIPARIS_BASLIK> NETPAKET_TBL_SIPARIS_BASLIK { get; set; }
        public virtual DbSet<NETPAKET_TBL_SIPARIS_DETAY> NETPAKET_TBL_SIPARIS_DETAY { get; set; }
        public virtual DbSet<SBT_CARI_TIP> SBT_CARI_TIP { get; set; }
        public virtual DbSet<SBT_EXTERNAL_LOGIN_TYPE> SBT_EXTERNAL_LOGIN_TYPE { get; set; }
        public virtual DbSet<SBT_FIRSAT_DURUM> SBT_FIRSAT_DURUM { get; set; }
        public virtual DbSet<SBT_LISANS_TUR> SBT_LISANS_TUR { get; set; }
        public virtual DbSet<SBT_MEDYA_REFERASN_TIP> SBT_MEDYA_REFERASN_TIP { get; set; }
        public virtual DbSet<SBT_MUHASEBE_DURUM> SBT_MUHASEBE_DURUM { get; set; }
        public virtual DbSet<SBT_TALEP_DURUM> SBT_TALEP_DURUM { get; set; }
        public virtual DbSet<SBT_YORUM_TUR> SBT_YORUM_TUR { get; set; }
        public virtual DbSet<TBL_AKSIYON> TBL_AKSIYON { get; set; }
        public virtual DbSet<TBL_AKSIYON_HAREKET> TBL_AKSIYON_HAREKET { get; set; }
        public virtual DbSet<TBL_AKSIYON_HAREKET_BELGE> TBL_AKSIYON_HAREKET_BELGE { get; set; }
        public virtual DbSet<TBL_AKSIYON_TUR> TBL_AKSIYON_TUR { get; set; }
        public virtual DbSet<TBL_API_ENTEGRASYON> TBL_API_ENTEGRASYON { get; set; }
        public virtual DbSet<TBL_BIRIM> TBL_BIRIM { get; set; }
        public virtual DbSet<TBL_BIRIM_DETAY> TBL_BIRIM_DETAY { get; set; }
        public virtual DbSet<TBL_BOLGE> TBL_BOLGE { get; set; }
        public virtual DbSet<TBL_BUNDLE_SERVIS_ADRES> TBL_BUNDLE_SERVIS_ADRES { get; set; }
        public virtual DbSet<TBL_CAGRI> TBL_CAGRI { get; set; }
        public virtual DbSet<TBL_CARIKART> TBL_CARIKART { get; set; }
        public virtual DbSet<TBL_CARIKART_CALISMA_SAATLERI> TBL_CARIKART_CALISMA_SAATLERI { get; set; }
        public virtual DbSet<TBL_CARIKART_DEMO> TBL_CARIKART_DEMO { get; set; }
        public virtual DbSet<TBL_CARIKART_HIZMET_KATEGORI> TBL_CARIKART_HIZMET_KATEGORI { get; set; }
        public virtual DbSet<TBL_CARIKART_HIZMET_NOKTASI> TBL_CARIKART_HIZMET_NOKTASI { get; set; }
        public virtual DbSet<TBL_CARIKART_HIZMET_NOKTASI_COORDS> TBL_CARIKART_HIZMET_NOKTASI_COORDS { get; set; }
        public virtual DbSet<TBL_CARIKART_PARAMETRE> TBL_CARIKART_PARAMETRE { get; set; }
        public virtual DbSet<TBL_CARIKART_PERSONEL> TBL_CARIKART_PERSONEL { get; set; }
        public virtual DbSet<TBL_CARIKART_PERSONEL_DEVICE_UID> TBL_CARIKART_PERSONEL_DEVICE_UID { get; set; }
        public virtual DbSet<TBL_CARIKART_SAYFA> TBL_CARIKART_SAYFA { get; set; }
        public virtual DbSet<TBL_DOGRULAMA> TBL_DOGRULAMA { get; set; }
        public virtual DbSet<TBL_FIRMA_SUBE_KULLANICI_SAYISI> TBL_FIRMA_SUBE_KULLANICI_SAYISI { get; set; }
        public virtual DbSet<TBL_FIRSAT> TBL_FIRSAT { get; set; }
        public virtual DbSet<TBL_FIRSAT_DETAY> TBL_FIRSAT_DETAY { get; set; }
        public virtual DbSet<TBL_KATEGORI> TBL_KATEGORI { get; set; }
        public virtual DbSet<TBL_KK_TAHSILAT> TBL_KK_TAHSILAT { get; set; }
        public virtual DbSet<TBL_KULLANICI> TBL_KULLANICI { get; set; }
        public virtual DbSet<TBL_KULLANICI_ADRES> TBL_KULLANICI_ADRES { get; set; }
        public virtual DbSet<TBL_LISANS> TBL_LISANS { get; set; }
        public virtual DbSet<TBL_LISANS_HAREKET> TBL_LISANS_HAREKET { get; set; }
        public virtual DbSet<TBL_LISANS_SERVIS_ADRES> TBL_LISANS_SERVIS_ADRES { get; set; }
        public virtual DbSet<TBL_LISANS_YAZARKASA> TBL_LISANS_YAZARKASA { get; set; }
        public virtual DbSet<TBL_MEDYA> TBL_MEDYA { get; set; }
        public virtual DbSet<TBL_MEDYA_BOLGE> TBL_MEDYA_BOLGE { get; set; }
        public virtual DbSet<TBL_MESAJ> TBL_MESAJ { get; set; }
        public virtual DbSet<TBL_MTS> TBL_MTS { get; set; }
        public virtual DbSet<TBL_MTS_DURUM> TBL_MTS_DURUM { get; set; }
        public virtual DbSet<TBL_MTS_FIRSAT> TBL_MTS_FIRSAT { get; set; }
        public virtual DbSet<TBL_PERSONEL> TBL_PERSONEL { get; set; }
        public virtual DbSet<TBL_SAYFA> TBL_SAYFA { get; set; }
        public virtual DbSet<TBL_SAYFA_TEMP> TBL_SAYFA_TEMP { get; set; }
        public virtual DbSet<TBL_SSS> TBL_SSS { get; set; }
        public virtual DbSet<TBL_SSS_DETAY> TBL_SSS_DETAY { get; set; }
        public virtual DbSet<TBL_SUREC> TBL_SUREC { get; set; }
        public virtual DbSet<TBL_SUREC_ASAMA> TBL_SUREC_ASAMA { get; set; }
        public virtual DbSet<TBL_TALEP> TBL_TALEP { get; set; }
        public virtual DbSet<TBL_TALEP_HAREKET> TBL_TALEP_HAREKET { get; set; }
        public virtual DbSet<TBL_TEKLIF> TBL_TEKLIF { get; set; }
        public virtual DbSet<TBL_TEKLIF_DETAY> TBL_TEKLIF_DETAY { get; set; }
        public virtual DbSet<TBL_URUN> TBL_URUN { get; set; }
        public virtual DbSet<TBL_URUN_BIRIM> TBL_URUN_BIRIM { get; set; }
        public virtual DbSet<TBL_URUN_BIRIM_FIYAT> TBL_URUN_BIRIM_FIYAT { get; set; }
        public virtual DbSet<TBL_UYGULAMA> TBL_UYGULAMA { get; set; }
        public virtual DbSet<TBL_UYGULAMA_PAKET> TBL_UYGULAMA_PAKET { get; set; }
        public virtual DbSet<TBL_UYGULAMA_PAKET_SAYFA> TBL_UYGULAMA_PAKET_SAYFA { get; set; }
        public virtual DbSet<TBL_UZAK_DESTEK> TBL_UZAK_DESTEK { get; set; }
        public virtual DbSet<TBL_YAZARKASA_SICIL_KDV_KISIM> TBL_YAZARKASA_SICIL_KDV_KISIM { get; set; }
        public virtual DbSet<TBL_YORUM> TBL_YORUM { get; set; }
        public virtual DbSet<TBL_CARIKART_TUR> TBL_CARIKART_TUR { get; set; }
        public virtual DbSet<MUSTERI_TALEP_DETAY> MUSTERI_TALEP_DETAY { get; set; }
        public virtual DbSet<SATIS_FIRSAT_LISTESI> SATIS_FIRSAT_LISTESI { get; set; }
        public virtual DbSet<Temp_Crm_Cari_Kart> Temp_Crm_Cari_Kart { get; set; }
        /// <summary>
        /// Sets from VW_AKSIYON onward use the same DbSet API as the tables; whether saving changes
        /// to them works depends on how each entity is mapped in the model, not on this class.
        /// </summary>
        public virtual DbSet<VW_AKSIYON> VW_AKSIYON { get; set; }
        public virtual DbSet<VW_AKSIYON_HAREKET> VW_AKSIYON_HAREKET { get; set; }
        public virtual DbSet<VW_BA_TALEP> VW_BA_TALEP { get; set; }
        public virtual DbSet<VW_CAGRI> VW_CAGRI { get; set; }
        public virtual DbSet<VW_CARIKART> VW_CARIKART { get; set; }
        public virtual DbSet<VW_CARIKART_HIZMET_NOKTASI> VW_CARIKART_HIZMET_NOKTASI { get; set; }
        public virtual DbSet<VW_CARIKART_PERSONEL> VW_CARIKART_PERSONEL { get; set; }
        public virtual DbSet<VW_CARIKART_SAYFA> VW_CARIKART_SAYFA { get; set; }
        public virtual DbSet<VW_CARIKART_SAYFA_YEDEK> VW_CARIKART_SAYFA_YEDEK { get; set; }
        public virtual DbSet<VW_CLCARD> VW_CLCARD { get; set; }
        public virtual DbSet<VW_DOGRULAMA> VW_DOGRULAMA { get; set; }
        public virtual DbSet<VW_LISANS> VW_LISANS { get; set; }
        public virtual DbSet<VW_LISANS_RAPORU> VW_LISANS_RAPORU { get; set; }
        public virtual DbSet<VW_LISANS_RAPORU_GENEL> VW_LISANS_RAPORU_GENEL { get; set; }
        public virtual DbSet<VW_LISANS_YAZARKASA> VW_LISANS_YAZARKASA { get; set; }
        public virtual DbSet<VW_MEDYA_BOLGE> VW_MEDYA_BOLGE { get; set; }
        public virtual DbSet<VW_MESAJ> VW_MESAJ { get; set; }
        public virtual DbSet<VW_MUSTERI_TALEPLERI_ZAMAN_TOPLAM> VW_MUSTERI_TALEPLERI_ZAMAN_TOPLAM { get; set; }
        public virtual DbSet<VW_NETPAKET_SIPARIS_BASLIK> VW_NETPAKET_SIPARIS_BASLIK { get; set; }
        public virtual DbSet<VW_PERSONEL_PERFORMANS> VW_PERSONEL_PERFORMANS { get; set; }
        public virtual DbSet<VW_PROJE_PERFORMANS> VW_PROJE_PERFORMANS { get; set; }
        public virtual DbSet<VW_SSS_DETAY> VW_SSS_DETAY { get; set; }
        public virtual DbSet<VW_SUREC> VW_SUREC { get; set; }
        public virtual DbSet<VW_SUREC_ASAMA> VW_SUREC_ASAMA { get; set; }
        public virtual DbSet<VW_TALEP> VW_TALEP { get; set; }
        public virtual DbSet<VW_TALEP_HAREKET> VW_TALEP_HAREKET { get; set; }
        public virtual DbSet<VW_TEKLIF> VW_TEKLIF { get; set; }
        public virtual DbSet<VW_TEKLIF_DETAY> VW_TEKLIF_DETAY { get; set; }
        public virtual DbSet<VW_UYGULAMA_PAKET_SAYFA> VW_UYGULAMA_PAKET_SAYFA { get; set; }
        public virtual DbSet<VW_UZAK_DESTEK> VW_UZAK_DESTEK { get; set; }
        public virtual DbSet<ZW_LISANS_TAKIP> ZW_LISANS_TAKIP { get; set; }
        public virtual DbSet<TBL_CARI_KATEGORI_BAGLANTI> TBL_CARI_KATEGORI_BAGLANTI { get; set; }
        public virtual DbSet<TBL_KATEGORI_DETAY> TBL_KATEGORI_DETAY { get; set; }
        public virtual DbSet<TBL_MUSTERI_MOBIL_GIRIS> TBL_MUSTERI_MOBIL_GIRIS { get; set; }
    
        /// <summary>
        /// Runs the SP_PERFORMANS function import for one date and returns its rows as
        /// SP_PERFORMANS_Result objects. The ObjectResult can be enumerated only once, so call
        /// ToList to read it again.
        /// </summary>
        public virtual ObjectResult<SP_PERFORMANS_Result> SP_PERFORMANS(Nullable<System.DateTime> tarih)
        {
            // A null date still produces a parameter, typed as DateTime with no value, so the
            // procedure receives a database NULL instead of the parameter being left out; for
            // example, SP_PERFORMANS(null) sends Tarih = NULL.
            var tarihParameter = tarih.HasValue ?
                new ObjectParameter("Tarih", tarih) :
                new ObjectParameter("Tarih", typeof(System.DateTime));
    
            // DbContext does not expose ExecuteFunction, so the call goes through the
            // ObjectContext behind it. The name must match the function import in the model, and
            // the command runs when this line executes.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<SP_PERFORMANS_Result>("SP_PERFORMANS", tarihParameter);
        }
    
        /// <summary>
        /// Runs SP_RPR_PERSONEL with a date range and a staff id. Each argument may be null on its
        /// own and is then passed as a typed database NULL.
        /// </summary>
        public virtual ObjectResult<SP_RPR_PERSONEL_Result> SP_RPR_PERSONEL(Nullable<System.DateTime> tARIH1, Nullable<System.DateTime> tARIH2, Nullable<int> pERSONEL_ID)
        {
            var tARIH1Parameter = tARIH1.HasValue ?
                new ObjectParameter("TARIH1", tARIH1) :
                new ObjectParameter("TARIH1", typeof(System.DateTime));
    
            var tARIH2Parameter = tARIH2.HasValue ?
                new ObjectParameter("TARIH2", tARIH2) :
                new ObjectParameter("TARIH2", typeof(System.DateTime));
    
            // For example, SP_RPR_PERSONEL(start, end, null) sends both dates as values and
            // PERSONEL_ID as a NULL typed int; what the procedure does with that NULL is decided
            // in the database.
            var pERSONEL_IDParameter = pERSONEL_ID.HasValue ?
                new ObjectParameter("PERSONEL_ID", pERSONEL_ID) :
                new ObjectParameter("PERSONEL_ID", typeof(int));
    
            // Parameters are matched to the function import by their names, TARIH1, TARIH2 and
            // PERSONEL_ID, which must stay in step with the model.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<SP_RPR_PERSONEL_Result>("SP_RPR_PERSONEL", tARIH1Parameter, tARIH2Parameter, pERSONEL_IDParameter);
        }
    
        /// <summary>
        /// Runs SP_URUNLER with a search text, product id, base unit and list amount, and returns
        /// SP_URUNLER_Result rows that can be enumerated once.
        /// </summary>
        public virtual ObjectResult<SP_URUNLER_Result> SP_URUNLER(string aRANAN, Nullable<int> uRUN_ID, Nullable<int> aNA_BIRIM, Nullable<int> lIST_AMOUNT)
        {
            // The string is tested against null, not for emptiness, so only null becomes a
            // database NULL; an empty or blank string is sent as that value.
            var aRANANParameter = aRANAN != null ?
                new ObjectParameter("ARANAN", aRANAN) :
                new ObjectParameter("ARANAN", typeof(string));
    
            var uRUN_IDParameter = uRUN_ID.HasValue ?
                new ObjectParameter("URUN_ID", uRUN_ID) :
                new ObjectParameter("URUN_ID", typeof(int));
    
            var aNA_BIRIMParameter = aNA_BIRIM.HasValue ?
                new ObjectParameter("ANA_BIRIM", aNA_BIRIM) :
                new ObjectParameter("ANA_BIRIM", typeof(int));
    
            // Same pattern as the id arguments: a null list amount is sent as a NULL typed int
            // rather than a default such as 0.
            var lIST_AMOUNTParameter = lIST_AMOUNT.HasValue ?
                new ObjectParameter("LIST_AMOUNT", lIST_AMOUNT) :
                new ObjectParameter("LIST_AMOUNT", typeof(int));
    
            // As in the other wrappers, ExecuteFunction runs the command here and the caller owns
            // the returned result, which should be enumerated or disposed to release its reader.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<SP_URUNLER_Result>("SP_URUNLER", aRANANParameter, uRUN_IDParameter, aNA_BIRIMParameter, lIST_AMOUNTParameter);
        }
    }
}
