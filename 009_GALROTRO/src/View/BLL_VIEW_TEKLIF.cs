/*
 * Reads VW_TEKLIF records. TeklifGetir filters the view through a context field, while
 * TeklifGetirID assembles a TEKLIF_MODEL holding one header plus its VW_TEKLIF_DETAY lines, with
 * the header totals recomputed from those lines. An ID of zero or less yields a header filled with
 * defaults.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OBVOTIX;
using OBVOTIX.Model;

namespace GALROTRO.View
{
    public class BLL_VIEW_TEKLIF : BllBaseAbstract<VW_TEKLIF>
    {
        /// <summary>
        /// Created once per instance and reused by every TeklifGetir call on that instance.
        /// </summary>
        private readonly JalmevexLisansEntities context = (new Repository(new JalmevexLisansEntities(BaseRepository.conStr)).GetContext());

        public List<VW_TEKLIF> TeklifGetir(string aranan, int cariID, short durum, short tur, int take, DateTime tarih1, DateTime tarih2)
        {
            // The TEKLIF_TARIHI range is inclusive at both ends. An empty aranan, or a cariID, tur
            // or durum of zero or less, turns off its filter, and take caps the number of rows
            // returned.
            var list = context.VW_TEKLIF.Where(a =>
                a.TEKLIF_TARIHI <= tarih2 && a.TEKLIF_TARIHI >= tarih1 &&
                ((!string.IsNullOrEmpty(aranan) ? (a.CARIKART_UNVAN.Contains(aranan) || a.ACIKLAMA.Contains(aranan)) : true) &&
                (cariID > 0 ? a.CARIKART_ID == cariID : true) &&
                (tur > 0 ? a.TUR == tur : true) &&
                (durum > 0 ? a.DURUM == durum : true))).Take(take).ToList();
            return list;
        }

        public TEKLIF_MODEL TeklifGetirID(int teklifID = 0)
        {
            TEKLIF_MODEL result = new TEKLIF_MODEL();
            // A missing ID gives a new empty VW_TEKLIF rather than null, so the total assignments
            // below always have a header to write to.
            VW_TEKLIF teklif = GetAll(a => a.ID == teklifID).FirstOrDefault() ?? new VW_TEKLIF();
            List<VW_TEKLIF_DETAY> teklifDetaylari = new BLL_VIEW_TEKLIF_DETAY().GetAll(a => a.TEKLIF_ID == teklifID).ToList();

            // The stored totals are overwritten with sums over the detail lines, and with no lines
            // each sum is zero.
            teklif.TOPLAM = teklifDetaylari.Sum(a => a.TOPLAM);
            teklif.KDV_TOPLAM = teklifDetaylari.Sum(a => a.KDV_TOPLAM);
            teklif.ARA_TOPLAM = teklifDetaylari.Sum(a => a.ARA_TOPLAM);
            teklif.GENEL_TOPLAM = teklifDetaylari.Sum(a => a.GENEL_TOPLAM);
            teklif.ISKONTO_TOPLAM = teklifDetaylari.Sum(a => a.ISKONTO_TOPLAM);

            // Defaults applied only when teklifID is zero or less: empty strings, CARIKART_ID -1,
            // all four dates set to the current time, SENKRONIZASYON 0 and AKTIF 1.
            if (teklifID <= 0)
            {
                teklif.CARIKART_ID = -1;
                teklif.GUID = string.Empty;
                teklif.DIP_NOT = string.Empty;
                teklif.BELGE_NO = string.Empty;
                teklif.ACIKLAMA = string.Empty;
                teklif.ACIKLAMA2 = string.Empty;

                teklif.TEKLIF_TARIHI = DateTime.Now;
                teklif.GECERLILIK_TARIHI = DateTime.Now;
                teklif.GUNCELLEME_TARIHI = DateTime.Now;
                teklif.OLUSTURULMA_TARIHI = DateTime.Now;

                teklif.SENKRONIZASYON = 0;
                teklif.AKTIF = 1;
            }
            result.TEKLIF = teklif;
            result.TEKLIF_DETAYLARI = teklifDetaylari;
            return result;
        }
    }
    /// <summary>
    /// Pairs one offer header with its detail lines as built by TeklifGetirID.
    /// </summary>
    public class TEKLIF_MODEL
    {
        public VW_TEKLIF TEKLIF { get; set; }
        public List<VW_TEKLIF_DETAY> TEKLIF_DETAYLARI { get; set; }
    }
}
