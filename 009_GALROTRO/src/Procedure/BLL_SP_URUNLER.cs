/*
 * Runs the product search stored procedure and turns its flat rows into a three-level tree:
 * products, each with its units, each unit with its price entries. UrunAra makes the call and
 * builds the nesting by in-memory LINQ grouping. The three model classes below are the shapes it
 * fills. UrunUBFModel reuses TBL_URUN's columns and adds the unit list. The unit and price models
 * carry the UB_/BD_ and UBF_ prefixed columns copied from each row.
 */
using PL_LISANS_SERVIS.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using OBVOTIX;
using OBVOTIX.Model;

namespace GALROTRO.Procedure
{
    /// <summary>
    /// Product search service; every search goes through the single context held in the field
    /// below.
    /// </summary>
    public class BLL_SP_URUNLER
    {
        /// <summary>
        /// Created from BaseRepository.conStr when this object is built, and reused by every
        /// UrunAra call on the same instance.
        /// </summary>
        private readonly JalmevexLisansEntities context = new Repository(
            new JalmevexLisansEntities(BaseRepository.conStr)).GetContext();

        /// <summary>
        /// The parameters are forwarded unchanged to SP_URUNLER, and the procedure decides which
        /// rows the defaults -1, -1 and 1000 select. Returns an empty list when the procedure
        /// returns no rows.
        /// </summary>
        public List<UrunUBFModel> UrunAra(string aranan, int urunID = -1, int anaBirim = -1, int listelemeSayisi = 1000)
        {
            // ToList runs the procedure once and loads all its rows into memory, so the nested
            // grouping below runs in LINQ to Objects rather than against the database result.
            var urunler = context.SP_URUNLER(aranan, urunID, anaBirim, listelemeSayisi).ToList();

            // Each row repeats the product columns next to one unit's and one price's columns, so
            // the rows are grouped three times: first by every product column, then within a
            // product by every unit column, then within a unit by every price column.
            // Anonymous-type keys compare all their members, so two rows share a group only if
            // every listed column matches. Example: rows (A,U1,P1), (A,U1,P2), (A,U2,P3) give one
            // product A with units U1 [P1,P2] and U2 [P3]. GroupBy keeps first-appearance order,
            // so the procedure's row order carries into each level.
            return urunler.GroupBy(urun => new {
                    ID = urun.ID,
                    ERP_ID = urun.ERP_ID,
                    BIRIM_ID = urun.BIRIM_ID,
                    KATEGORI_ID = urun.KATEGORI_ID,
                    KOD = urun.KOD,
                    ACIKLAMA = urun.ACIKLAMA,
                    ACIKLAMA2 = urun.ACIKLAMA2,
                    RESIM_URL = urun.RESIM_URL,
                    KDV = urun.KDV,
                    GRUP_KODU = urun.GRUP_KODU,
                    MARKA_KODU = urun.MARKA_KODU,
                    OZEL_KOD1 = urun.OZEL_KOD1,
                    OZEL_KOD2 = urun.OZEL_KOD2,
                    OLUSTURULMA_TARIHI = urun.OLUSTURULMA_TARIHI,
                    GUNCELLEME_TARIHI = urun.GUNCELLEME_TARIHI,
                    PERSONEL_ID = urun.PERSONEL_ID,
                    SIRA = urun.SIRA,
                    TUR = urun.TUR,
                    AKTIF = urun.AKTIF
                }).Select(gUrun => new UrunUBFModel
                {
                    ID = gUrun.Key.ID,
                    ERP_ID = gUrun.Key.ERP_ID,
                    BIRIM_ID = gUrun.Key.BIRIM_ID,
                    KATEGORI_ID = gUrun.Key.KATEGORI_ID,
                    KOD = gUrun.Key.KOD,
                    ACIKLAMA = gUrun.Key.ACIKLAMA,
                    ACIKLAMA2 = gUrun.Key.ACIKLAMA2,
                    RESIM_URL = gUrun.Key.RESIM_URL,
                    KDV = gUrun.Key.KDV,
                    GRUP_KODU = gUrun.Key.GRUP_KODU,
                    MARKA_KODU = gUrun.Key.MARKA_KODU,
                    OZEL_KOD1 = gUrun.Key.OZEL_KOD1,
                    OZEL_KOD2 = gUrun.Key.OZEL_KOD2,
                    OLUSTURULMA_TARIHI = gUrun.Key.OLUSTURULMA_TARIHI,
                    GUNCELLEME_TARIHI = gUrun.Key.GUNCELLEME_TARIHI,
                    PERSONEL_ID = gUrun.Key.PERSONEL_ID,
                    SIRA = gUrun.Key.SIRA,
                    TUR = gUrun.Key.TUR,
                    AKTIF = gUrun.Key.AKTIF,
                    URUN_BIRIMLERI = gUrun.ToList().GroupBy(urunBirim => new {
                            UB_ID = urunBirim.UB_ID,
                            UB_ERP_ID = urunBirim.UB_ERP_ID,
                            UB_BARKOD1 = urunBirim.UB_BARKOD1,
                            UB_BARKOD2 = urunBirim.UB_BARKOD2,
                            UB_BARKOD3 = urunBirim.UB_BARKOD3,
                            UB_BARKOD4 = urunBirim.UB_BARKOD4,
                            UB_BARKOD5 = urunBirim.UB_BARKOD5,
                            BD_ID = urunBirim.BD_ID,
                            BD_ERP_ID = urunBirim.BD_ERP_ID,
                            BD_KOD = urunBirim.BD_KOD,
                            BD_ACIKLAMA = urunBirim.BD_ACIKLAMA,
                            BD_KISALTMA = urunBirim.BD_KISALTMA,
                            BD_DONUSUM1 = urunBirim.BD_DONUSUM1,
                            BD_DONUSUM2 = urunBirim.BD_DONUSUM2,
                            BD_ANA_BIRIM = urunBirim.BD_ANA_BIRIM
                        }).Select(gUrunBirim => new UrunBirimBFModel
                        {
                            UB_ID = gUrunBirim.Key.UB_ID,
                            UB_ERP_ID = gUrunBirim.Key.UB_ERP_ID,
                            UB_BARKOD1 = gUrunBirim.Key.UB_BARKOD1,
                            UB_BARKOD2 = gUrunBirim.Key.UB_BARKOD2,
                            UB_BARKOD3 = gUrunBirim.Key.UB_BARKOD3,
                            UB_BARKOD4 = gUrunBirim.Key.UB_BARKOD4,
                            UB_BARKOD5 = gUrunBirim.Key.UB_BARKOD5,
                            BD_ID = gUrunBirim.Key.BD_ID,
                            BD_ERP_ID = gUrunBirim.Key.BD_ERP_ID.GetValueOrDefault(),
                            BD_KOD = gUrunBirim.Key.BD_KOD,
                            BD_ACIKLAMA = gUrunBirim.Key.BD_ACIKLAMA,
                            BD_KISALTMA = gUrunBirim.Key.BD_KISALTMA,
                            BD_DONUSUM1 = gUrunBirim.Key.BD_DONUSUM1,
                            BD_DONUSUM2 = gUrunBirim.Key.BD_DONUSUM2,
                            BD_ANA_BIRIM = gUrunBirim.Key.BD_ANA_BIRIM,
                            URUN_BIRIM_FIYATLARI = gUrunBirim.ToList().GroupBy(birimFiyat => new {
                                    UBF_ID = birimFiyat.UBF_ID,
                                    UBF_ERP_ID = birimFiyat.UBF_ERP_ID,
                                    UBF_KOD = birimFiyat.UBF_KOD,
                                    UBF_ACIKLAMA = birimFiyat.UBF_ACIKLAMA,
                                    UBF_CARI_KOD = birimFiyat.UBF_CARI_KOD,
                                    UBF_CARI_OZEL_KOD = birimFiyat.UBF_CARI_OZEL_KOD,
                                    UBF_CARI_TUR = birimFiyat.UBF_CARI_TUR,
                                    UBF_FIYAT = birimFiyat.UBF_FIYAT,
                                    UBF_KDV_DAHIL = birimFiyat.UBF_KDV_DAHIL,
                                    UBF_DOVIZ_TUR = birimFiyat.UBF_DOVIZ_TUR,
                                    UBF_ONCELIK = birimFiyat.UBF_ONCELIK,
                                    UBF_DONUSUM = birimFiyat.UBF_DONUSUM,
                                    UBF_INDIRIM1 = birimFiyat.UBF_INDIRIM1,
                                    UBF_INDIRIM2 = birimFiyat.UBF_INDIRIM2,
                                    UBF_TUR = birimFiyat.UBF_TUR
                                }).Select(gUrunBirimFiyat => new UrunBirimFiyatUBFModel
                                {
                                    UBF_ID = gUrunBirimFiyat.Key.UBF_ID,
                                    UBF_ERP_ID = gUrunBirimFiyat.Key.UBF_ERP_ID,
                                    UBF_KOD = gUrunBirimFiyat.Key.UBF_KOD,
                                    UBF_ACIKLAMA = gUrunBirimFiyat.Key.UBF_ACIKLAMA,
                                    UBF_CARI_KOD = gUrunBirimFiyat.Key.UBF_CARI_KOD,
                                    UBF_CARI_OZEL_KOD = gUrunBirimFiyat.Key.UBF_CARI_OZEL_KOD,
                                    UBF_CARI_TUR = gUrunBirimFiyat.Key.UBF_CARI_TUR,
                                    UBF_FIYAT = gUrunBirimFiyat.Key.UBF_FIYAT,
                                    UBF_KDV_DAHIL = gUrunBirimFiyat.Key.UBF_KDV_DAHIL,
                                    UBF_DOVIZ_TUR = gUrunBirimFiyat.Key.UBF_DOVIZ_TUR,
                                    UBF_ONCELIK = gUrunBirimFiyat.Key.UBF_ONCELIK,
                                    UBF_DONUSUM = gUrunBirimFiyat.Key.UBF_DONUSUM,
                                    UBF_INDIRIM1 = gUrunBirimFiyat.Key.UBF_INDIRIM1,
                                    UBF_INDIRIM2 = gUrunBirimFiyat.Key.UBF_INDIRIM2,
                                    UBF_TUR = gUrunBirimFiyat.Key.UBF_TUR
                                }).ToList()
                        }).ToList()
                }).ToList();
        }
    }

    /// <summary>
    /// Product node: the TBL_URUN columns copied from the group key, plus the units found for that
    /// product.
    /// </summary>
    public class UrunUBFModel : TBL_URUN
    {
        /// <summary>
        /// Never null after UrunAra. Each product group has at least one row, so it yields at least
        /// one unit.
        /// </summary>
        public List<UrunBirimBFModel> URUN_BIRIMLERI { get; set; }
    }

    /// <summary>
    /// Unit node that combines a row's UB_ and BD_ prefixed columns and holds the unit's price
    /// entries.
    /// </summary>
    public class UrunBirimBFModel
    {
        public int UB_ID { get; set; }
        public Nullable<int> UB_ERP_ID { get; set; }
        public string UB_BARKOD1 { get; set; }
        public string UB_BARKOD2 { get; set; }
        public string UB_BARKOD3 { get; set; }
        public string UB_BARKOD4 { get; set; }
        public string UB_BARKOD5 { get; set; }

        public int BD_ID { get; set; }
        /// <summary>
        /// This property is non-nullable, unlike the procedure column it comes from. UrunAra maps a
        /// null BD_ERP_ID to 0, so a 0 here cannot be told apart from a missing value.
        /// </summary>
        public int BD_ERP_ID { get; set; }
        public string BD_KOD { get; set; }
        public string BD_ACIKLAMA { get; set; }
        public string BD_KISALTMA { get; set; }
        public Nullable<double> BD_DONUSUM1 { get; set; }
        public Nullable<double> BD_DONUSUM2 { get; set; }
        public Nullable<short> BD_ANA_BIRIM { get; set; }
        /// <summary>
        /// Holds at least one entry for each unit UrunAra builds. When a row's price columns are
        /// all null, that entry is a price model whose fields are all null, not an empty list.
        /// </summary>
        public List<UrunBirimFiyatUBFModel> URUN_BIRIM_FIYATLARI { get; set; }
    }

    /// <summary>
    /// Price entry; every field is nullable, so it can represent a row that carries no price data.
    /// </summary>
    public class UrunBirimFiyatUBFModel
    {
        /// <summary>
        /// Null when the source row had no price. Two rows with the same UBF_ID that differ in any
        /// other price column become separate entries.
        /// </summary>
        public Nullable<int> UBF_ID { get; set; }
        public Nullable<int> UBF_ERP_ID { get; set; }
        public string UBF_KOD { get; set; }
        public string UBF_ACIKLAMA { get; set; }
        public string UBF_CARI_KOD { get; set; }
        public string UBF_CARI_OZEL_KOD { get; set; }
        public Nullable<short> UBF_CARI_TUR { get; set; }
        public Nullable<double> UBF_FIYAT { get; set; }
        public Nullable<short> UBF_KDV_DAHIL { get; set; }
        public Nullable<short> UBF_DOVIZ_TUR { get; set; }
        public Nullable<short> UBF_ONCELIK { get; set; }
        public Nullable<short> UBF_DONUSUM { get; set; }
        public Nullable<double> UBF_INDIRIM1 { get; set; }
        public Nullable<double> UBF_INDIRIM2 { get; set; }
        public Nullable<short> UBF_TUR { get; set; }
    }
}
