using PL_LISANS_SERVIS.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using GALROTRO.Base;
using GALROTRO.Business;
using OBVOTIX;
using OBVOTIX.Entities.Logo;
using OBVOTIX.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Data.Entity;
namespace GALROTRO.Entegrasyon.Logo
{
    /// <summary>
    /// Pulls units, products, product units and prices from the Logo service into local tables.
    /// Rows are matched on ERP_ID = LOGICALREF.
    /// </summary>
    public class LogoUrunIslemleri
    {
        #region Constant
        /// <summary>
        /// Building HttpOps reloads the shared API settings for all HttpOps instances.
        /// </summary>
        readonly HttpOps http = new HttpOps();
        /// <summary>
        /// A separate context. It holds the transaction and the new price rows added below.
        /// </summary>
        readonly JalmevexLisansEntities context = new Repository(new JalmevexLisansEntities(BaseRepository.conStr)).GetContext();
        #endregion

        #region BLLsets
        /// <summary>
        /// Each access builds a new instance. Every Add or Update through these properties opens
        /// and saves its own context at once.
        /// </summary>
        private BLL_BIRIM BllBirim => new BLL_BIRIM();
        private BLL_BIRIM_DETAY BllBirimDetay => new BLL_BIRIM_DETAY();
        private BLL_URUN BllUrun => new BLL_URUN();
        private BLL_URUN_BIRIM BllUrunBirim => new BLL_URUN_BIRIM();
        private BLL_URUN_BIRIM_FIYAT BllUrunBirimFiyat => new BLL_URUN_BIRIM_FIYAT();

        #endregion

        #region Functions
        /// <summary>
        /// .net uygulamasından genel malzeme aktarımı isteğinde bulunulur
        /// Servis tarafından arası kriterlere uygun stok kartları alınır.
        /// </summary>
        public void LogoMalzemelerSync()
        {
            //senkronize yapmadan önce cache i sıfırlayarak malzeme servisinin yeni kaynaktan data almasını sağlayalım
            http.HttpGet("/Sistem/Sifirla");

            //servisten alınan malzemeleri json formatında alalım ve liste olarak dönen formatı deserialize ederek liste nesnesine dönüştürelim. 
            IslemSonucu jsonData = JsonConvert.DeserializeObject<IslemSonucu>(http.HttpGet("/Malzeme/StokKartlari"));

            // SonucJSON must be a JObject. If HttpGet returned error text instead of JSON,
            // deserialization above or this cast throws.
            SP_ALL_ITEMS_LIST_FOR_INTEGRATION xStokKarti = ((JObject)jsonData.SonucJSON).ToObject<SP_ALL_ITEMS_LIST_FOR_INTEGRATION>();

            //şimdi servis bizlere ithal için kullanacağımız için 2 tip malzeme listesi döndü
            //1. ithal edilecek stok listesi
            //2. Update edilicek stok listesi. bunları ayrı olarak ekleyeceğiz. bunların her ikisininde logo için getirilen çeşitli nesneleri olacak. Hem stokkart hem de satış fiyat liste nesnesi etkilicek.

            //tüm malzemeler tablosunu birleştirerek bütün ürünleri tek çatı altında toplayabiliriz.
            List<SP_LG_ITEMS_Result> tblAllItems = new List<SP_LG_ITEMS_Result>();
            tblAllItems.AddRange(xStokKarti.SP_ITEMS_LIST_NON_INTEGRATION);
            tblAllItems.AddRange(xStokKarti.SP_ITEMS_LIST_UPDATED);

            //şimdi stok ve satis fiyat listesi
            List<SP_LG_ITMUNITA_Result> tblAllItemsUnit = new List<SP_LG_ITMUNITA_Result>();
            tblAllItemsUnit.AddRange(xStokKarti.SP_ITMUNITA_LIST_NON_INTEGRATION);
            tblAllItemsUnit.AddRange(xStokKarti.SP_ITMUNITA_LIST_UPDATED);

            //şimdi stok fiyat listeleri
            List<SP_LG_PRCLIST_Result> tblPriceList = new List<SP_LG_PRCLIST_Result>();
            tblPriceList.AddRange(xStokKarti.SP_PRC_LIST_NON_INTEGRATION);
            tblPriceList.AddRange(xStokKarti.SP_PRC_LIST_UPDATED);

            //entegrasyon sonucu etkilenen tablolarda yapılan değişiklileri kendi tablolarımıza aktarmamız lazım
            //urun, urun_birim, urun_birim_fiyat, birim, birim detay


            List<TBL_URUN> lstTblAllUrun = BllUrun.GetAll().ToList();
            // These snapshots are loaded once before the loop. Rows added during the loop are not
            // in them, so lookups see only rows that existed before the sync.
            List<TBL_URUN_BIRIM> lstTblUrunBirim = BllUrunBirim.GetAll().ToList();
            List<TBL_URUN_BIRIM_FIYAT> lstTblUrunBirimFiyat = BllUrunBirimFiyat.GetAll().ToList();
            List<TBL_BIRIM> lstTblBirim = BllBirim.GetAll().ToList();
            List<TBL_BIRIM_DETAY> lstTblBirimDetay = BllBirimDetay.GetAll().ToList();


            //entegrasyon sonucu etkilenen tablolarda yapılan değişiklileri kendi tablolarımıza aktarmamız lazım
            //urun, urun_birim, urun_birim_fiyat, birim, birim detay

            //aktarım işlemi yani kontroller kuralına uygun kayıt aktarılsın
            using (DbContextTransaction dbTransaction = context.Database.BeginTransaction())
            {
                try
                {
                    //ithal edilen nesneleri işle
                    foreach (var xLogoUrun in tblAllItems)
                    {
                        // When no local product has this LOGICALREF, a new entity is filled and
                        // inserted.
                        TBL_URUN xUrun = lstTblAllUrun.Where(a => a.ERP_ID == xLogoUrun.LOGICALREF).FirstOrDefault() ?? new TBL_URUN();
                        //birim ıd için id değerimiz var ama biz bunu erp den gelen ıd ye göre işleme devam edicez.
                        var xTblBirim = lstTblBirim.Where(a => a.ERP_ID == xLogoUrun.UNITSETREF).FirstOrDefault();

                        //Sorgulama yaptırıp dönen nesne üzerindeki alanları sadece değiştirmek cli oluşturmadan daha hızlı olacaktır.
                        xUrun.KOD = xLogoUrun.CODE;
                        xUrun.ACIKLAMA = xLogoUrun.NAME;
                        xUrun.ACIKLAMA2 = xLogoUrun.NAME2;
                        xUrun.ERP_ID = xLogoUrun.LOGICALREF;
                        xUrun.GRUP_KODU = xLogoUrun.STGRPCODE;
                        xUrun.OZEL_KOD1 = xLogoUrun.SPECODE;
                        xUrun.KDV = xLogoUrun.VAT;
                        // Unit sets come from LogoBirimleriSync, which must run first. A missing
                        // set throws, and the catch below then rolls back and rethrows.
                        if (xTblBirim == null)
                            throw new InvalidOperationException("Birim seti bulunamadı: " + xLogoUrun.UNITSETREF);
                        xUrun.BIRIM_ID = xTblBirim.ID;
                        xUrun.GUNCELLEME_TARIHI = DateTime.Now;
                        xUrun.AKTIF = 1;

                        //eklenen stogun bu aşamada idsi 0 dır. seksiyon1 de statik haliyle kullanılır.
                        if (xUrun.ID > 0)
                            BllUrun.Update(xUrun);
                        else
                            BllUrun.Add(xUrun);

                        //bu aşamaya kadar urun kayıdı tamalandığından onunla ilgili urun birim aktarılabilir.
                        foreach (var xLogoUrunBirim in tblAllItemsUnit.Where(a => a.ITEMREF == xLogoUrun.LOGICALREF).ToList())
                        {
                            // Add above has set xUrun.ID, which becomes URUN_ID of each unit row.
                            // That is why the product is saved before its units.
                            TBL_URUN_BIRIM xUrunBirim = lstTblUrunBirim.Where(a => a.ERP_ID == xLogoUrunBirim.LOGICALREF).FirstOrDefault() ?? new TBL_URUN_BIRIM();
                            TBL_BIRIM_DETAY xTblBirimDetay = lstTblBirimDetay.Where(a => a.ERP_ID == xLogoUrunBirim.UNITLINEREF).FirstOrDefault();

                            //Sorgulama yaptırıp dönen nesne üzerindeki alanları sadece değiştirmek cli oluşturmadan daha hızlı olacaktır.
                            xUrunBirim.URUN_ID = xUrun.ID;
                            xUrunBirim.ERP_ID = xLogoUrunBirim.LOGICALREF;
                            // A unit line that is not yet synced throws, the same as a missing
                            // unit set.
                            if (xTblBirimDetay == null)
                                throw new InvalidOperationException("Birim detayı bulunamadı: " + xLogoUrunBirim.UNITLINEREF);
                            xUrunBirim.BIRIM_DETAY_ID = xTblBirimDetay.ID;
                            xUrunBirim.GUNCELLEME_TARIHI = DateTime.Now;
                            xUrunBirim.BARKOD1 = xLogoUrunBirim.UNIT_BARCODE;
                            
                            // Saved before the prices, because each price needs xUrunBirim.ID as
                            // URUN_BIRIM_ID.
                            if(xUrunBirim.ID > 0)
                                BllUrunBirim.Update(xUrunBirim);
                            else
                                BllUrunBirim.Add(xUrunBirim);

                            //malzeme birim aktarımı tamamlandıktan sonra onun fiyatlarını kayıd edebiliriz.

                            //bu stok birimi ile ilgili fiyat listeleri
                            foreach (var xLogoUrunBirimFiyat in tblPriceList.Where(a => a.CARDREF == xLogoUrunBirim.ITEMREF && a.UOMREF == xLogoUrunBirim.UNITLINEREF).ToList())
                            {
                                // Prices belong to a unit when both the item ref and the unit line
                                // ref match.
                                TBL_URUN_BIRIM_FIYAT xUrunBirimFiyat = lstTblUrunBirimFiyat.Where(a => a.ERP_ID == xLogoUrunBirimFiyat.LOGICALREF).FirstOrDefault() ?? new TBL_URUN_BIRIM_FIYAT();

                                xUrunBirimFiyat.KOD = xLogoUrunBirimFiyat.CODE;
                                xUrunBirimFiyat.ACIKLAMA = xLogoUrunBirimFiyat.DEFINITION_;
                                xUrunBirimFiyat.ERP_ID = xLogoUrunBirimFiyat.LOGICALREF;
                                xUrunBirimFiyat.CARI_KOD = xLogoUrunBirimFiyat.CLIENTCODE;
                                xUrunBirimFiyat.CARI_OZEL_KOD = xLogoUrunBirimFiyat.CLSPECODE;
                                xUrunBirimFiyat.CARI_TUR = 0;
                                xUrunBirimFiyat.DONUSUM = xLogoUrunBirimFiyat.UNITCONVERT;
                                xUrunBirimFiyat.URUN_BIRIM_ID = xUrunBirim.ID;
                                xUrunBirimFiyat.FIYAT = xLogoUrunBirimFiyat.PRICE;
                                xUrunBirimFiyat.KDV_DAHIL = xLogoUrunBirimFiyat.INCVAT;
                                xUrunBirimFiyat.ONCELIK = xLogoUrunBirimFiyat.PRIORITY;
                                xUrunBirimFiyat.DOVIZ_TUR = xLogoUrunBirimFiyat.CURRENCY;
                                xUrunBirimFiyat.TUR = xLogoUrunBirimFiyat.PTYPE;
                                xUrunBirimFiyat.GUNCELLEME_TARIHI = DateTime.Now;
                                // Existing prices are updated through the Bll at once. New ones
                                // are only added to context and are written by SaveChanges after
                                // the loops.
                                xUrunBirimFiyat.AKTIF = 1;

                                //eklenen stogun bu aşamada idsi 0 dır. seksiyon1 de statik haliyle kullanılır.
                                if (xUrunBirimFiyat.ID > 0)
                                    BllUrunBirimFiyat.Update(xUrunBirimFiyat);
                                else
                                    context.TBL_URUN_BIRIM_FIYAT.Add(xUrunBirimFiyat);


                            }
                        }

                    }
                    // Saved before Commit, so the pending price inserts are part of the
                    // transaction.
                    context.SaveChanges();

                    dbTransaction.Commit();
                }
                catch
                {
                    dbTransaction.Rollback();
                    // Rethrowing also skips the StokMmxOperations post, so the service is told
                    // about the refs only after a commit.
                    throw;
                }

            }


            //her kaydı tek tek kontrol ederek aktarmaktansansa her bir tabloyu tek tek işleyerek aktarmayı tercih ediyorum

            //bu aktarım için artık erp api bilgileri olmaksızın sadece yazdığımız cli ile entegrasyonların devam edebilmesi için mmx_add methodunu kullanacağız bu methodu ise
            //SP.LG_002_ITMUNIT
            //SP.LG_002_ITEMS
            //SP.LG_002_PRCLIST
            //tabloları üzerinde etki edilen logicalrefleri aktaracağız bunun uygumlu bir sürekliliği sağlamak adına bu tabloları dict yapısı ile tutup gönderelim.


            Dictionary<string, string> tableLogicalRefs = new Dictionary<string, string>
            {
                //ürünler için
                {
                    "mmx_add_items", JsonConvert.SerializeObject(
                        xStokKarti.SP_ITEMS_LIST_NON_INTEGRATION.Select(x => x.LOGICALREF.ToString()).ToList())
                },
                {
                    "mmx_add_prclist", JsonConvert.SerializeObject(
                        xStokKarti.SP_PRC_LIST_NON_INTEGRATION.Select(x => x.LOGICALREF.ToString()).ToList())
                },
                {
                    "mmx_add_itemunita", JsonConvert.SerializeObject(
                    xStokKarti.SP_ITMUNITA_LIST_NON_INTEGRATION.Select(x => x.LOGICALREF.ToString()).ToList())
                },

                //şimdide update edilecek ürünü gönderelim
                {
                    "mmx_update_items", JsonConvert.SerializeObject(
                        xStokKarti.SP_ITEMS_LIST_UPDATED.Select(x => x.LOGICALREF.ToString()).ToList())
                },
                {
                    "mmx_update_prclist", JsonConvert.SerializeObject(
                        xStokKarti.SP_PRC_LIST_UPDATED.Select(x => x.LOGICALREF.ToString()).ToList())
                },
                {
                    "mmx_update_itemunita", JsonConvert.SerializeObject(
                    xStokKarti.SP_ITMUNITA_LIST_UPDATED.Select(x => x.LOGICALREF.ToString()).ToList())
                }
            };

            //serviste bu kodu gerçekleştiren bir method olacak ve bize erp den datayı alıp işlemiş olacak.
            //servis tarafına gönderilirken bir method adı ile yapmış olduğum her ınsert - update işleminin serviste daha rahat yapabilmesi adına
            //gönderdiğim dictionary in key - value ikilinini göndereceğim.
            http.HttpPost("/Malzeme/StokMmxOperations", tableLogicalRefs);

        }
        /// <summary>
        /// Runs without a transaction, and each row is saved as it is processed. A failure partway
        /// leaves the earlier rows in place.
        /// </summary>
        public void LogoBirimleriSync()
        {
            //servisten alınan malzemeleri json formatında alalım ve liste olarak dönen formatı deserialize ederek liste nesnesine dönüştürelim. 
            IslemSonucu jsonData = JsonConvert.DeserializeObject<IslemSonucu>(http.HttpGet("/Tanimlamalar/MiktarBirimleriVeDetaylari"));


            //application_json tipinde geriye key:value olarak cevap alalım.
            // yaptığımız işlem kaç tane birimimiz var? bunların detayları neler?
            List<LG_001_UNITSETF> tblLogoMiktarBirimleri = ((JObject)jsonData.SonucJSON).GetValue("MiktarBirimleri").ToObject<List<LG_001_UNITSETF>>();
            // Both keys must be present in SonucJSON. A missing key gives null here, and ToObject
            // then throws.
            List<LG_001_UNITSETL> tblLogoMiktarBirimDetaylari = ((JObject)jsonData.SonucJSON).GetValue("MiktarBirimDetaylari").ToObject<List<LG_001_UNITSETL>>();


            List<TBL_BIRIM> lstBllBirim = BllBirim.GetAll().ToList();
            // Snapshots taken before the loop. Rows inserted below are not found again in the same
            // run.
            List<TBL_BIRIM_DETAY> lstBllBirimDetay = BllBirimDetay.GetAll().ToList();

            //loğo dan gelen bilgilere göre entegrasyon işlemi 
            foreach (var xLogoBirim in tblLogoMiktarBirimleri)
            {
                // Matched on ERP_ID. When there is no match, a new row is inserted.
                TBL_BIRIM xTblBirim = lstBllBirim.Where(a => a.ERP_ID == xLogoBirim.LOGICALREF).FirstOrDefault() ?? new TBL_BIRIM();

                //sorgulama yaptırıp dönen nesne üzerindeki alanları sadece değiştirmek cli oluşturmadan daha hızlı olacaktır.
                xTblBirim.KOD = xLogoBirim.CODE;
                xTblBirim.ACIKLAMA = xLogoBirim.NAME;
                xTblBirim.ERP_ID = xLogoBirim.LOGICALREF;
                xTblBirim.AKTIF = 1;

                //eklenen birimin bu aşamada idsi 0 dır. seksiyon1 de statik haliyle kullanılır.
                if (xTblBirim.ID > 0)
                    BllBirim.Update(xTblBirim);
                else
                    BllBirim.Add(xTblBirim);

                //bu aşamaya kadar malzeme kayıdı tamalandığından onunla ilgili subesel detay sadece aktarılabilir.
                foreach (var xLogoBirimDetay in tblLogoMiktarBirimDetaylari.Where(a => a.UNITSETREF == xLogoBirim.LOGICALREF).ToList())
                {
                    TBL_BIRIM_DETAY xTblBirimDetay = lstBllBirimDetay.Where(a => a.ERP_ID == xLogoBirimDetay.LOGICALREF).FirstOrDefault() ?? new TBL_BIRIM_DETAY();

                    //sorgulama yaptırıp dönen nesne üzerindeki alanları sadece değiştirmek cli oluşturmadan daha hızlı olacaktır.
                    xTblBirimDetay.KOD = xLogoBirimDetay.CODE;
                    xTblBirimDetay.ACIKLAMA = xLogoBirimDetay.NAME;
                    xTblBirimDetay.ERP_ID = xLogoBirimDetay.LOGICALREF;
                    // The unit set was saved just above, so its ID is known here even for a new
                    // set.
                    xTblBirimDetay.BIRIM_ID = xTblBirim.ID;
                    xTblBirimDetay.ANA_BIRIM = xLogoBirimDetay.MAINUNIT;
                    xTblBirimDetay.DONUSUM1 = xLogoBirimDetay.CONVFACT1;
                    xTblBirimDetay.DONUSUM2 = xLogoBirimDetay.CONVFACT2;
                    // The short name is filled from the same CODE as KOD.
                    xTblBirimDetay.KISALTMA = xLogoBirimDetay.CODE;
                    xTblBirimDetay.GUNCELLEME_TARIHI = DateTime.Now;
                    xTblBirimDetay.AKTIF = 1;


                    if(xTblBirimDetay.ID > 0)
                    {
                        BllBirimDetay.Update(xTblBirimDetay);
                    }
                    else
                    {
                        BllBirimDetay.Add(xTblBirimDetay);
                    }
                }
            }
        }
        #endregion



    }
}
