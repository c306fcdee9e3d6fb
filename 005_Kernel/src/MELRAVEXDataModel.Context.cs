/*
 * Gives the rest of the program one Entity Framework 6 context over a single database model: sets
 * for tables and views used in LINQ queries and change tracking, typed wrappers that run stored
 * procedures, and composable table-valued functions. Callers choose the connection in one of three
 * ways: an explicit string, an empty string that falls back to BaseRepository.conStrDoldur(), or
 * the named entry in configuration. The model is never built from these classes at runtime,
 * because OnModelCreating throws, so every connection string must carry mapping metadata. The
 * procedure wrappers turn optional arguments into typed ObjectParameter values and pass them to
 * the underlying ObjectContext, which runs the call and returns the rows.
 */
namespace DRANOREL
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.Core.Objects;
    using System.Linq;
    
    /// <summary>
    /// An instance tracks every entity it loads until it is disposed; DbContext is not safe to
    /// share across threads, so each unit of work should use its own instance.
    /// </summary>
    public class MELRAVEXEntities : DbContext
    {
        /// <summary>
        /// Only an exactly empty string triggers the fallback call to
        /// BaseRepository.conStrDoldur(); null, whitespace or any other text goes unchanged to the
        /// DbContext constructor, which accepts either a full connection string or a "name="
        /// lookup. The check runs inside the base-constructor argument, so the fallback is
        /// evaluated before the base constructor starts.
        /// </summary>
        public MELRAVEXEntities(string conStr)
            : base(conStr == string.Empty ? BaseRepository.conStrDoldur() : conStr)
        {
        }
        /// <summary>
        /// The "name=" form makes EF read the connection string stored under that key in the
        /// application configuration; if the key is absent, EF throws instead of falling back to a
        /// convention-based database.
        /// </summary>
        public MELRAVEXEntities()
            : base("name=MELRAVEXEntities")
        {
        }
    
        /// <summary>
        /// EF calls this only when it builds the model by Code First from the DbSet types; with a
        /// connection string that carries EDMX metadata, it isn't called. Throwing here means a
        /// connection string without that metadata fails on first use, instead of mapping tables by
        /// convention.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }
    
        /// <summary>
        /// EF assigns every public DbSet property that has a setter while the context is
        /// constructed, so these sets are non-null once the constructor returns. Each is virtual so
        /// a subclass or test double can override it. A query on a set runs only when it is
        /// enumerated, and rows read through it stay tracked by this context until disposal.
        /// </summary>
        public virtual DbSet<LG_001_01_STFICHE> LG_001_01_STFICHE { get; set; }
        public virtual DbSet<LG_001_01_STLINE> LG_001_01_STLINE { get; set; }
        public virtual DbSet<LG_001_BOMASTER> LG_001_BOMASTER { get; set; }
        public virtual DbSet<LG_001_BOMLINE> LG_001_BOMLINE { get; set; }
        public virtual DbSet<LG_001_CAMPAIGN> LG_001_CAMPAIGN { get; set; }
        public virtual DbSet<LG_001_CMPGNLINE> LG_001_CMPGNLINE { get; set; }
        public virtual DbSet<SBT_ADRES_TIP> SBT_ADRES_TIP { get; set; }
        public virtual DbSet<Sbt_Banka> Sbt_Banka { get; set; }
        public virtual DbSet<Sbt_BankaBinListe> Sbt_BankaBinListe { get; set; }
        public virtual DbSet<Sbt_BankaKart> Sbt_BankaKart { get; set; }
        public virtual DbSet<Sbt_BankaKartTip> Sbt_BankaKartTip { get; set; }
        public virtual DbSet<Sbt_BankaKartTipAlt> Sbt_BankaKartTipAlt { get; set; }
        public virtual DbSet<SBT_BILDIRIM_TUR> SBT_BILDIRIM_TUR { get; set; }
        public virtual DbSet<SBT_CARI_HAREKET_ISLEM_TUR> SBT_CARI_HAREKET_ISLEM_TUR { get; set; }
        public virtual DbSet<SBT_CARITIP> SBT_CARITIP { get; set; }
        public virtual DbSet<SBT_DOVIZ> SBT_DOVIZ { get; set; }
        public virtual DbSet<SBT_ERP> SBT_ERP { get; set; }
        public virtual DbSet<SBT_HAREKET_TUR> SBT_HAREKET_TUR { get; set; }
        public virtual DbSet<SBT_KASA_HAREKET_TUR> SBT_KASA_HAREKET_TUR { get; set; }
        public virtual DbSet<SBT_KASA_TIP> SBT_KASA_TIP { get; set; }
        public virtual DbSet<SBT_MASA_DURUM> SBT_MASA_DURUM { get; set; }
        public virtual DbSet<SBT_ODEME_TIP> SBT_ODEME_TIP { get; set; }
        public virtual DbSet<SBT_OPERASYON_TIP> SBT_OPERASYON_TIP { get; set; }
        public virtual DbSet<Sbt_SanalPosOdemeSistem> Sbt_SanalPosOdemeSistem { get; set; }
        public virtual DbSet<SBT_SIPARIS_DETAY_DURUM> SBT_SIPARIS_DETAY_DURUM { get; set; }
        public virtual DbSet<SBT_SIPARIS_DETAY_HAZIR_SERVIS_DURUM> SBT_SIPARIS_DETAY_HAZIR_SERVIS_DURUM { get; set; }
        public virtual DbSet<SBT_SIPARIS_DETAY_YAZDIRMA_BILGISI> SBT_SIPARIS_DETAY_YAZDIRMA_BILGISI { get; set; }
        public virtual DbSet<SBT_SIPARIS_DURUM> SBT_SIPARIS_DURUM { get; set; }
        public virtual DbSet<SBT_SIPARIS_MASA_TIP> SBT_SIPARIS_MASA_TIP { get; set; }
        public virtual DbSet<SBT_SIPARIS_TIP> SBT_SIPARIS_TIP { get; set; }
        public virtual DbSet<SBT_SISTEM> SBT_SISTEM { get; set; }
        public virtual DbSet<SBT_URUN_TIP> SBT_URUN_TIP { get; set; }
        public virtual DbSet<SBT_YETKI_GRUP> SBT_YETKI_GRUP { get; set; }
        public virtual DbSet<SBT_YETKI_TIP> SBT_YETKI_TIP { get; set; }
        public virtual DbSet<TBL_ADRES> TBL_ADRES { get; set; }
        public virtual DbSet<TBL_BILDIRIM> TBL_BILDIRIM { get; set; }
        public virtual DbSet<TBL_BILDIRIM_HAREKET> TBL_BILDIRIM_HAREKET { get; set; }
        public virtual DbSet<TBL_BIRIM> TBL_BIRIM { get; set; }
        public virtual DbSet<TBL_BOLGE> TBL_BOLGE { get; set; }
        public virtual DbSet<TBL_BOLUM> TBL_BOLUM { get; set; }
        public virtual DbSet<TBL_BOLUM_TIP> TBL_BOLUM_TIP { get; set; }
        public virtual DbSet<TBL_CAGRI_GECMISI> TBL_CAGRI_GECMISI { get; set; }
        public virtual DbSet<TBL_CALLERID> TBL_CALLERID { get; set; }
        public virtual DbSet<TBL_CARI_HAREKET> TBL_CARI_HAREKET { get; set; }
        public virtual DbSet<TBL_CARI_KART> TBL_CARI_KART { get; set; }
        public virtual DbSet<TBL_CARI_PUAN> TBL_CARI_PUAN { get; set; }
        public virtual DbSet<TBL_CARI_PUAN_HAREKET> TBL_CARI_PUAN_HAREKET { get; set; }
        public virtual DbSet<TBL_DINAMIK_SAYFA> TBL_DINAMIK_SAYFA { get; set; }
        public virtual DbSet<TBL_DINAMIK_SAYFA_KULLANICI> TBL_DINAMIK_SAYFA_KULLANICI { get; set; }
        public virtual DbSet<TBL_DINAMIK_SAYFA_SORGU> TBL_DINAMIK_SAYFA_SORGU { get; set; }
        public virtual DbSet<TBL_DINAMIK_SAYFA_SORGU_PARAMETRE> TBL_DINAMIK_SAYFA_SORGU_PARAMETRE { get; set; }
        public virtual DbSet<TBL_ERP> TBL_ERP { get; set; }
        public virtual DbSet<TBL_FAVORI_URUN> TBL_FAVORI_URUN { get; set; }
        public virtual DbSet<Tbl_FirmaSanalPosOdemeSistem> Tbl_FirmaSanalPosOdemeSistem { get; set; }
        public virtual DbSet<Tbl_FirmaSanalPosOdemeSistemBankaKart> Tbl_FirmaSanalPosOdemeSistemBankaKart { get; set; }
        public virtual DbSet<Tbl_FirmaSanalPosOdemeSistemBankaKartVade> Tbl_FirmaSanalPosOdemeSistemBankaKartVade { get; set; }
        public virtual DbSet<TBL_GUN_ISLEMLERI> TBL_GUN_ISLEMLERI { get; set; }
        public virtual DbSet<TBL_INDIRIM> TBL_INDIRIM { get; set; }
        public virtual DbSet<TBL_ISTEK_SIKAYET> TBL_ISTEK_SIKAYET { get; set; }
        public virtual DbSet<TBL_KASA> TBL_KASA { get; set; }
        public virtual DbSet<TBL_KASA_HAREKET> TBL_KASA_HAREKET { get; set; }
        public virtual DbSet<TBL_KREDI_KARTI_TAHSILAT> TBL_KREDI_KARTI_TAHSILAT { get; set; }
        public virtual DbSet<TBL_KULLANICI> TBL_KULLANICI { get; set; }
        public virtual DbSet<TBL_KULLANICI_CALLER_ID> TBL_KULLANICI_CALLER_ID { get; set; }
        public virtual DbSet<TBL_KULLANICI_SAYFA_YETKI> TBL_KULLANICI_SAYFA_YETKI { get; set; }
        public virtual DbSet<TBL_KULLANICI_YAZICI> TBL_KULLANICI_YAZICI { get; set; }
        public virtual DbSet<TBL_KULLANICI_YETKI> TBL_KULLANICI_YETKI { get; set; }
        public virtual DbSet<TBL_LOG> TBL_LOG { get; set; }
        public virtual DbSet<TBL_LOKASYON> TBL_LOKASYON { get; set; }
        public virtual DbSet<TBL_MASA> TBL_MASA { get; set; }
        public virtual DbSet<TBL_MENU> TBL_MENU { get; set; }
        public virtual DbSet<TBL_MENU_URUN> TBL_MENU_URUN { get; set; }
        public virtual DbSet<TBL_MSMART_ONAY> TBL_MSMART_ONAY { get; set; }
        public virtual DbSet<TBL_ODEME_DETAY> TBL_ODEME_DETAY { get; set; }
        public virtual DbSet<TBL_ODEME_HAREKET> TBL_ODEME_HAREKET { get; set; }
        public virtual DbSet<TBL_OZELLIK> TBL_OZELLIK { get; set; }
        public virtual DbSet<TBL_OZELLIK_SECENEK> TBL_OZELLIK_SECENEK { get; set; }
        public virtual DbSet<TBL_PERSONEL> TBL_PERSONEL { get; set; }
        public virtual DbSet<TBL_PUAN> TBL_PUAN { get; set; }
        public virtual DbSet<TBL_SANALPOS_AUTH> TBL_SANALPOS_AUTH { get; set; }
        public virtual DbSet<TBL_SANALPOS_ODEME> TBL_SANALPOS_ODEME { get; set; }
        public virtual DbSet<TBL_SIPARIS_BASLIK> TBL_SIPARIS_BASLIK { get; set; }
        public virtual DbSet<TBL_SIPARIS_BASLIK_TEMP> TBL_SIPARIS_BASLIK_TEMP { get; set; }
        public virtual DbSet<TBL_SIPARIS_DETAY> TBL_SIPARIS_DETAY { get; set; }
        public virtual DbSet<TBL_SIPARIS_DETAY_SECENEK> TBL_SIPARIS_DETAY_SECENEK { get; set; }
        public virtual DbSet<TBL_SIPARIS_DETAY_SECENEK_TEMP> TBL_SIPARIS_DETAY_SECENEK_TEMP { get; set; }
        public virtual DbSet<TBL_SIPARIS_DETAY_TEMP> TBL_SIPARIS_DETAY_TEMP { get; set; }
        public virtual DbSet<TBL_SURELI_URUN_FIYAT> TBL_SURELI_URUN_FIYAT { get; set; }
        public virtual DbSet<TBL_TERMINAL> TBL_TERMINAL { get; set; }
        public virtual DbSet<TBL_TERMINAL_HAREKET> TBL_TERMINAL_HAREKET { get; set; }
        public virtual DbSet<TBL_URUN> TBL_URUN { get; set; }
        public virtual DbSet<TBL_URUN_BIRIM> TBL_URUN_BIRIM { get; set; }
        public virtual DbSet<TBL_URUN_BIRIM_OZELLIK> TBL_URUN_BIRIM_OZELLIK { get; set; }
        public virtual DbSet<TBL_URUN_BOLGE_BOLUM> TBL_URUN_BOLGE_BOLUM { get; set; }
        public virtual DbSet<TBL_URUN_FIYAT> TBL_URUN_FIYAT { get; set; }
        public virtual DbSet<TBL_URUN_KATEGORI> TBL_URUN_KATEGORI { get; set; }
        public virtual DbSet<TBL_URUN_MENU> TBL_URUN_MENU { get; set; }
        public virtual DbSet<TBL_URUN_MENU_URUN> TBL_URUN_MENU_URUN { get; set; }
        public virtual DbSet<TBL_URUN_YORUM> TBL_URUN_YORUM { get; set; }
        public virtual DbSet<TBL_YAZARKASA> TBL_YAZARKASA { get; set; }
        public virtual DbSet<TBL_YAZARKASA_MARKA> TBL_YAZARKASA_MARKA { get; set; }
        public virtual DbSet<TBL_YAZARKASA_MODEL> TBL_YAZARKASA_MODEL { get; set; }
        public virtual DbSet<TBL_YAZICI> TBL_YAZICI { get; set; }
        public virtual DbSet<TBL_YETKI> TBL_YETKI { get; set; }
        public virtual DbSet<TBL_YS_MENU_OPTIONS> TBL_YS_MENU_OPTIONS { get; set; }
        public virtual DbSet<TBL_YS_MENU_PRODUCTS> TBL_YS_MENU_PRODUCTS { get; set; }
        public virtual DbSet<TBL_YS_MESSAGES_OPTION> TBL_YS_MESSAGES_OPTION { get; set; }
        public virtual DbSet<TBL_YS_MESSAGES_ORDER> TBL_YS_MESSAGES_ORDER { get; set; }
        public virtual DbSet<TBL_YS_MESSAGES_PRODUCT> TBL_YS_MESSAGES_PRODUCT { get; set; }
        public virtual DbSet<TBL_YS_PARAMETRE> TBL_YS_PARAMETRE { get; set; }
        public virtual DbSet<VW_001_KAMPANYA> VW_001_KAMPANYA { get; set; }
        public virtual DbSet<VW_001_KAMPANYA_DETAY> VW_001_KAMPANYA_DETAY { get; set; }
        public virtual DbSet<VW_BILDIRIM> VW_BILDIRIM { get; set; }
        public virtual DbSet<VW_BILDIRIM_HAREKET> VW_BILDIRIM_HAREKET { get; set; }
        public virtual DbSet<VW_BOLGE> VW_BOLGE { get; set; }
        public virtual DbSet<VW_BOLUM> VW_BOLUM { get; set; }
        public virtual DbSet<VW_BOMASTER> VW_BOMASTER { get; set; }
        public virtual DbSet<VW_BOMLINE> VW_BOMLINE { get; set; }
        public virtual DbSet<VW_CAGRI_GECMISI> VW_CAGRI_GECMISI { get; set; }
        public virtual DbSet<VW_CARI_PUAN> VW_CARI_PUAN { get; set; }
        public virtual DbSet<VW_CARIHAREKET> VW_CARIHAREKET { get; set; }
        public virtual DbSet<VW_CARIKART> VW_CARIKART { get; set; }
        public virtual DbSet<VW_CARIKART_BILDIRIM> VW_CARIKART_BILDIRIM { get; set; }
        public virtual DbSet<VW_COKSATILANLAR> VW_COKSATILANLAR { get; set; }
        public virtual DbSet<VW_DINAMIK_SAYFA> VW_DINAMIK_SAYFA { get; set; }
        public virtual DbSet<VW_DINAMIK_SAYFA_KULLANICI> VW_DINAMIK_SAYFA_KULLANICI { get; set; }
        public virtual DbSet<Vw_FirmaSanalPosOdemeSistem> Vw_FirmaSanalPosOdemeSistem { get; set; }
        public virtual DbSet<Vw_FirmaSanalPosOdemeSistemBankaKartlari> Vw_FirmaSanalPosOdemeSistemBankaKartlari { get; set; }
        public virtual DbSet<VW_KASA> VW_KASA { get; set; }
        public virtual DbSet<VW_KASA_HAREKET> VW_KASA_HAREKET { get; set; }
        public virtual DbSet<VW_KULLANICI> VW_KULLANICI { get; set; }
        public virtual DbSet<VW_KULLANICI_CALLERID> VW_KULLANICI_CALLERID { get; set; }
        public virtual DbSet<VW_KULLANICI_SAYFA_YETKI> VW_KULLANICI_SAYFA_YETKI { get; set; }
        public virtual DbSet<VW_LOG> VW_LOG { get; set; }
        public virtual DbSet<VW_MSMART_ONAY> VW_MSMART_ONAY { get; set; }
        public virtual DbSet<VW_ODEME_DETAY_ENTEGRASYON> VW_ODEME_DETAY_ENTEGRASYON { get; set; }
        public virtual DbSet<VW_ODEME_DETAY_FOR_KASA_HAREKET> VW_ODEME_DETAY_FOR_KASA_HAREKET { get; set; }
        public virtual DbSet<VW_RPR_GUNLUK_URUN_SATIS_RAPORU> VW_RPR_GUNLUK_URUN_SATIS_RAPORU { get; set; }
        public virtual DbSet<VW_RPR_HAZIR_SERVIS> VW_RPR_HAZIR_SERVIS { get; set; }
        public virtual DbSet<VW_RPR_KAMPANYA> VW_RPR_KAMPANYA { get; set; }
        public virtual DbSet<VW_RPR_KASA_HAREKET> VW_RPR_KASA_HAREKET { get; set; }
        public virtual DbSet<VW_RPR_KURYE> VW_RPR_KURYE { get; set; }
        public virtual DbSet<VW_RPR_NETPAKET_GENEL> VW_RPR_NETPAKET_GENEL { get; set; }
        public virtual DbSet<VW_RPR_ODEME_DETAY> VW_RPR_ODEME_DETAY { get; set; }
        public virtual DbSet<VW_RPR_ODEME_DETAY_GRAFIKSEL> VW_RPR_ODEME_DETAY_GRAFIKSEL { get; set; }
        public virtual DbSet<VW_RPR_ODEME_DETAY_GUNSONU> VW_RPR_ODEME_DETAY_GUNSONU { get; set; }
        public virtual DbSet<VW_RPR_ODEME_DETAY_V2> VW_RPR_ODEME_DETAY_V2 { get; set; }
        public virtual DbSet<VW_RPR_SAATLIK_URUN_SATIS_RAPORU> VW_RPR_SAATLIK_URUN_SATIS_RAPORU { get; set; }
        public virtual DbSet<VW_RPR_SIPARIS_DETAY> VW_RPR_SIPARIS_DETAY { get; set; }
        public virtual DbSet<VW_RPR_SIPARIS_DETAY_GUN_SONU> VW_RPR_SIPARIS_DETAY_GUN_SONU { get; set; }
        public virtual DbSet<Vw_SbtBankaKart> Vw_SbtBankaKart { get; set; }
        public virtual DbSet<VW_SIPARIS_BASLIK> VW_SIPARIS_BASLIK { get; set; }
        public virtual DbSet<VW_SIPARIS_BASLIK_AKTIF> VW_SIPARIS_BASLIK_AKTIF { get; set; }
        public virtual DbSet<VW_SIPARIS_BASLIK_AKTIF_TEMP> VW_SIPARIS_BASLIK_AKTIF_TEMP { get; set; }
        public virtual DbSet<VW_SIPARIS_BASLIK_AKTIF_TEMP_MPAKET> VW_SIPARIS_BASLIK_AKTIF_TEMP_MPAKET { get; set; }
        public virtual DbSet<VW_SIPARIS_BASLIK_DETAYLI_RAPOR> VW_SIPARIS_BASLIK_DETAYLI_RAPOR { get; set; }
        public virtual DbSet<VW_SIPARIS_BASLIK_KAPALI> VW_SIPARIS_BASLIK_KAPALI { get; set; }
        public virtual DbSet<VW_SIPARIS_DETAY> VW_SIPARIS_DETAY { get; set; }
        public virtual DbSet<VW_SIPARIS_DETAY_BOLUM_TABLET> VW_SIPARIS_DETAY_BOLUM_TABLET { get; set; }
        public virtual DbSet<VW_SIPARIS_DETAY_BOLUM_YAZICI> VW_SIPARIS_DETAY_BOLUM_YAZICI { get; set; }
        public virtual DbSet<VW_SIPARIS_DETAY_BOLUM_YAZICI_IPTAL_IADE_SILINEN> VW_SIPARIS_DETAY_BOLUM_YAZICI_IPTAL_IADE_SILINEN { get; set; }
        public virtual DbSet<VW_SIPARIS_DETAY_SECENEK> VW_SIPARIS_DETAY_SECENEK { get; set; }
        public virtual DbSet<VW_SIPARIS_DETAY_SECENEK_BOLUM_YAZICI> VW_SIPARIS_DETAY_SECENEK_BOLUM_YAZICI { get; set; }
        public virtual DbSet<VW_SIPARIS_DETAY_SURELI_URUN> VW_SIPARIS_DETAY_SURELI_URUN { get; set; }
        public virtual DbSet<VW_SIPARIS_DETAY_TEMP> VW_SIPARIS_DETAY_TEMP { get; set; }
        public virtual DbSet<VW_SIPARIS_DETAY_TEMP_MPAKET> VW_SIPARIS_DETAY_TEMP_MPAKET { get; set; }
        public virtual DbSet<VW_STOK_FIS> VW_STOK_FIS { get; set; }
        public virtual DbSet<VW_STOK_HAREKET> VW_STOK_HAREKET { get; set; }
        public virtual DbSet<VW_STOK_HAREKET2> VW_STOK_HAREKET2 { get; set; }
        public virtual DbSet<VW_STOK_SIPARIS_FIS> VW_STOK_SIPARIS_FIS { get; set; }
        public virtual DbSet<VW_STOK_SIPARIS_HAREKET> VW_STOK_SIPARIS_HAREKET { get; set; }
        public virtual DbSet<VW_SYNC_OZET> VW_SYNC_OZET { get; set; }
        public virtual DbSet<VW_TBL_MASA> VW_TBL_MASA { get; set; }
        public virtual DbSet<VW_URUN> VW_URUN { get; set; }
        public virtual DbSet<VW_URUN_BIRIM_BAZLI> VW_URUN_BIRIM_BAZLI { get; set; }
        public virtual DbSet<VW_URUN_BIRIM_BAZLI_MUHASEBE> VW_URUN_BIRIM_BAZLI_MUHASEBE { get; set; }
        public virtual DbSet<VW_URUN_BIRIM_BAZLI_YS_ESITLEME> VW_URUN_BIRIM_BAZLI_YS_ESITLEME { get; set; }
        public virtual DbSet<VW_URUN_BIRIM_SURELI> VW_URUN_BIRIM_SURELI { get; set; }
        public virtual DbSet<VW_URUN_BOLGE_BOLUM> VW_URUN_BOLGE_BOLUM { get; set; }
        public virtual DbSet<VW_URUN_BOLGE_BOLUM_AKILLI_MASA> VW_URUN_BOLGE_BOLUM_AKILLI_MASA { get; set; }
        public virtual DbSet<VW_URUN_BOLGE_BOLUM_MOBIL_SERVIS> VW_URUN_BOLGE_BOLUM_MOBIL_SERVIS { get; set; }
        public virtual DbSet<VW_URUN_BOLGE_BOLUM_YONETIM> VW_URUN_BOLGE_BOLUM_YONETIM { get; set; }
        public virtual DbSet<VW_URUN_FIYAT> VW_URUN_FIYAT { get; set; }
        public virtual DbSet<VW_URUN_MENU_URUN> VW_URUN_MENU_URUN { get; set; }
        public virtual DbSet<VW_URUN_YORUM> VW_URUN_YORUM { get; set; }
        public virtual DbSet<VW_YETKI> VW_YETKI { get; set; }
    
        /// <summary>
        /// Runs the stored procedure through the ObjectContext beneath this DbContext and returns
        /// typed rows. ExecuteFunction sends the call at once, but the returned ObjectResult
        /// streams its rows and can be enumerated only once, so materialize it with ToList before
        /// iterating twice. Any argument may be null; the procedure then receives a database NULL
        /// for that parameter, and the procedure alone decides what NULL means.
        /// </summary>
        public virtual ObjectResult<SP_RPR_GUNLUK_URUN_SATIS_RAPORU_Result> SP_RPR_GUNLUK_URUN_SATIS_RAPORU(Nullable<System.DateTime> pRM_TARIH1, Nullable<System.DateTime> pRM_TARIH2, Nullable<int> pRM_KATEGORI_ID, Nullable<int> pRM_URUN_ID, string pRM_ARANAN)
        {
            // HasValue selects between two ObjectParameter forms. With a value, the parameter's
            // type comes from that value; without one, the explicit typeof(System.DateTime) gives
            // the parameter a type and leaves its value null. For example, pRM_TARIH1 = null
            // yields a DateTime parameter named PRM_TARIH1 whose value is sent as NULL. The name
            // must match the parameter name in the model's function import.
            var pRM_TARIH1Param = pRM_TARIH1.HasValue ?
                new ObjectParameter("PRM_TARIH1", pRM_TARIH1) :
                new ObjectParameter("PRM_TARIH1", typeof(System.DateTime));
    
            // No check ties this date to PRM_TARIH1; a reversed range, or two nulls, is passed to
            // the procedure exactly as given.
            var pRM_TARIH2Param = pRM_TARIH2.HasValue ?
                new ObjectParameter("PRM_TARIH2", pRM_TARIH2) :
                new ObjectParameter("PRM_TARIH2", typeof(System.DateTime));
    
            // The integer filters use the same pattern. Passing 0 differs from passing null,
            // because 0 is sent as an actual value and null becomes NULL.
            var pRM_KATEGORI_IDParam = pRM_KATEGORI_ID.HasValue ?
                new ObjectParameter("PRM_KATEGORI_ID", pRM_KATEGORI_ID) :
                new ObjectParameter("PRM_KATEGORI_ID", typeof(int));
    
            var pRM_URUN_IDParam = pRM_URUN_ID.HasValue ?
                new ObjectParameter("PRM_URUN_ID", pRM_URUN_ID) :
                new ObjectParameter("PRM_URUN_ID", typeof(int));
    
            // A string is a reference type, so the test is against null instead of HasValue. An
            // empty string still counts as a value and is sent as an empty string, not as NULL.
            var pRM_ARANANParam = pRM_ARANAN != null ?
                new ObjectParameter("PRM_ARANAN", pRM_ARANAN) :
                new ObjectParameter("PRM_ARANAN", typeof(string));
    
            // The function name here must match the function import declared in the model
            // metadata. Each ObjectParameter carries its own name, and they are handed over in the
            // order written.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<SP_RPR_GUNLUK_URUN_SATIS_RAPORU_Result>("SP_RPR_GUNLUK_URUN_SATIS_RAPORU", pRM_TARIH1Param, pRM_TARIH2Param, pRM_KATEGORI_IDParam, pRM_URUN_IDParam, pRM_ARANANParam);
        }
    
        /// <summary>
        /// Same wrapper shape for another report procedure, here with two dates and two integer
        /// filters. The result is again a single-pass ObjectResult, and each null argument reaches
        /// the procedure as NULL.
        /// </summary>
        public virtual ObjectResult<SP_RPR_ODEME_DETAY_Result> SP_RPR_ODEME_DETAY(Nullable<System.DateTime> pRM_TARIH1, Nullable<System.DateTime> pRM_TARIH2, Nullable<int> pRM_SIPARIS_SONLANDIRAN_PERSONEL_ID, Nullable<int> sIPARIS_DURUM_ID)
        {
            var pRM_TARIH1Param = pRM_TARIH1.HasValue ?
                new ObjectParameter("PRM_TARIH1", pRM_TARIH1) :
                new ObjectParameter("PRM_TARIH1", typeof(System.DateTime));
    
            var pRM_TARIH2Param = pRM_TARIH2.HasValue ?
                new ObjectParameter("PRM_TARIH2", pRM_TARIH2) :
                new ObjectParameter("PRM_TARIH2", typeof(System.DateTime));
    
            var pRM_SIPARIS_SONLANDIRAN_PERSONEL_IDParam = pRM_SIPARIS_SONLANDIRAN_PERSONEL_ID.HasValue ?
                new ObjectParameter("PRM_SIPARIS_SONLANDIRAN_PERSONEL_ID", pRM_SIPARIS_SONLANDIRAN_PERSONEL_ID) :
                new ObjectParameter("PRM_SIPARIS_SONLANDIRAN_PERSONEL_ID", typeof(int));
    
            // Unlike its neighbours, this parameter is named SIPARIS_DURUM_ID without the PRM_
            // prefix. The string must stay exactly as the model declares it, or the call fails to
            // bind.
            var sIPARIS_DURUM_IDParam = sIPARIS_DURUM_ID.HasValue ?
                new ObjectParameter("SIPARIS_DURUM_ID", sIPARIS_DURUM_ID) :
                new ObjectParameter("SIPARIS_DURUM_ID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<SP_RPR_ODEME_DETAY_Result>("SP_RPR_ODEME_DETAY", pRM_TARIH1Param, pRM_TARIH2Param, pRM_SIPARIS_SONLANDIRAN_PERSONEL_IDParam, sIPARIS_DURUM_IDParam);
        }
    
        /// <summary>
        /// Builds seven parameters in the same way, with each null becoming a typed NULL. Five of
        /// the arguments share the type int?, so a call site that swaps two of them still compiles
        /// and silently applies the wrong filter; named arguments at call sites avoid this.
        /// </summary>
        public virtual ObjectResult<SP_RPR_SIPARIS_DETAY_Result> SP_RPR_SIPARIS_DETAY(Nullable<System.DateTime> pRM_TARIH1, Nullable<System.DateTime> pRM_TARIH2, Nullable<int> pRM_URUN_ID, Nullable<int> pRM_KATEGORI_ID, Nullable<int> pRM_MASA_ID, Nullable<int> pRM_ISLEM_YAPAN_PERSONEL_ID, Nullable<int> pRM_DURUM_DEGISTIREN_PERSONEL_ID)
        {
            var pRM_TARIH1Param = pRM_TARIH1.HasValue ?
                new ObjectParameter("PRM_TARIH1", pRM_TARIH1) :
                new ObjectParameter("PRM_TARIH1", typeof(System.DateTime));
    
            var pRM_TARIH2Param = pRM_TARIH2.HasValue ?
                new ObjectParameter("PRM_TARIH2", pRM_TARIH2) :
                new ObjectParameter("PRM_TARIH2", typeof(System.DateTime));
    
            var pRM_URUN_IDParam = pRM_URUN_ID.HasValue ?
                new ObjectParameter("PRM_URUN_ID", pRM_URUN_ID) :
                new ObjectParameter("PRM_URUN_ID", typeof(int));
    
            // In this method the product id comes before the category id, which is the reverse of
            // the order in SP_RPR_GUNLUK_URUN_SATIS_RAPORU. Callers moving between the two methods
            // must watch the argument order.
            var pRM_KATEGORI_IDParam = pRM_KATEGORI_ID.HasValue ?
                new ObjectParameter("PRM_KATEGORI_ID", pRM_KATEGORI_ID) :
                new ObjectParameter("PRM_KATEGORI_ID", typeof(int));
    
            var pRM_MASA_IDParam = pRM_MASA_ID.HasValue ?
                new ObjectParameter("PRM_MASA_ID", pRM_MASA_ID) :
                new ObjectParameter("PRM_MASA_ID", typeof(int));
    
            var pRM_ISLEM_YAPAN_PERSONEL_IDParam = pRM_ISLEM_YAPAN_PERSONEL_ID.HasValue ?
                new ObjectParameter("PRM_ISLEM_YAPAN_PERSONEL_ID", pRM_ISLEM_YAPAN_PERSONEL_ID) :
                new ObjectParameter("PRM_ISLEM_YAPAN_PERSONEL_ID", typeof(int));
    
            var pRM_DURUM_DEGISTIREN_PERSONEL_IDParam = pRM_DURUM_DEGISTIREN_PERSONEL_ID.HasValue ?
                new ObjectParameter("PRM_DURUM_DEGISTIREN_PERSONEL_ID", pRM_DURUM_DEGISTIREN_PERSONEL_ID) :
                new ObjectParameter("PRM_DURUM_DEGISTIREN_PERSONEL_ID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<SP_RPR_SIPARIS_DETAY_Result>("SP_RPR_SIPARIS_DETAY", pRM_TARIH1Param, pRM_TARIH2Param, pRM_URUN_IDParam, pRM_KATEGORI_IDParam, pRM_MASA_IDParam, pRM_ISLEM_YAPAN_PERSONEL_IDParam, pRM_DURUM_DEGISTIREN_PERSONEL_IDParam);
        }
    
        /// <summary>
        /// Single-parameter wrapper with the same null handling and the same single-pass result; a
        /// null id sends NULL for PRM_URUN_BIRIM_ID.
        /// </summary>
        public virtual ObjectResult<SP_URUN_BIRIM_OZELLIK_Result> SP_URUN_BIRIM_OZELLIK(Nullable<int> pRM_URUN_BIRIM_ID)
        {
            var pRM_URUN_BIRIM_IDParam = pRM_URUN_BIRIM_ID.HasValue ?
                new ObjectParameter("PRM_URUN_BIRIM_ID", pRM_URUN_BIRIM_ID) :
                new ObjectParameter("PRM_URUN_BIRIM_ID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<SP_URUN_BIRIM_OZELLIK_Result>("SP_URUN_BIRIM_OZELLIK", pRM_URUN_BIRIM_IDParam);
        }
    
        /// <summary>
        /// The DbFunction attribute lets this method appear inside a LINQ to Entities query, where
        /// EF translates the call to the model function named by this namespace and function name
        /// instead of running the method body. Called directly, the body builds an Entity SQL query
        /// with CreateQuery. Nothing runs until the IQueryable is enumerated, and further LINQ
        /// operators composed onto it also execute in the database.
        /// </summary>
        [DbFunction("MELRAVEXEntities", "splitstring")]
        public virtual IQueryable<string> splitstring(string stringToSplit)
        {
            // A null input produces a typed string parameter with a null value, as in the
            // procedure wrappers; an empty string is sent as a value.
            var stringToSplitParam = stringToSplit != null ?
                new ObjectParameter("stringToSplit", stringToSplit) :
                new ObjectParameter("stringToSplit", typeof(string));
    
            // The bracketed namespace and function name in this Entity SQL text must agree with
            // the DbFunction attribute above and with the model. The @stringToSplit reference must
            // match the ObjectParameter name built just before.
            return ((IObjectContextAdapter)this).ObjectContext.CreateQuery<string>("[MELRAVEXEntities].[splitstring](@stringToSplit)", stringToSplitParam);
        }
    
        /// <summary>
        /// Same as splitstring but bound to the model function splitstring1. The two methods differ
        /// only in that name, so the database function that runs depends on which method is called.
        /// </summary>
        [DbFunction("MELRAVEXEntities", "splitstring1")]
        public virtual IQueryable<string> splitstring1(string stringToSplit)
        {
            var stringToSplitParam = stringToSplit != null ?
                new ObjectParameter("stringToSplit", stringToSplit) :
                new ObjectParameter("stringToSplit", typeof(string));
    
            // As in splitstring, the function name in this Entity SQL text must stay in step with
            // the DbFunction attribute above.
            return ((IObjectContextAdapter)this).ObjectContext.CreateQuery<string>("[MELRAVEXEntities].[splitstring1](@stringToSplit)", stringToSplitParam);
        }
    }
}
