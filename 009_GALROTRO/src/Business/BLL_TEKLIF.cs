/*
 * Saves offer headers with totals summed from their detail lines and keeps the CARIKART_ID of each
 * line in step with its header.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OBVOTIX;
using OBVOTIX.Model;
using System.Linq.Expressions;
using OBVOTIX.Entities;
using GALROTRO;

namespace GALROTRO.Business
{
    public class BLL_TEKLIF : BllBaseAbstract<TBL_TEKLIF>
    {
        BLL_TEKLIF_DETAY bllTeklifDetay = new BLL_TEKLIF_DETAY();

        public void TeklifEkleGuncelle(TBL_TEKLIF teklif)
        {
            // Lines are found by the current ID of the header, so for a new header with ID 0 these
            // are lines still carrying TEKLIF_ID 0.
            var tbl = bllTeklifDetay.GetAll(a => a.TEKLIF_ID == teklif.ID).ToList();

            // Each total is the sum over the lines: lines with TOPLAM 100 and 50 give 150, and no
            // lines give 0.
            teklif.TOPLAM = tbl.Sum(a => a.TOPLAM);
            teklif.KDV_TOPLAM = tbl.Sum(a => a.KDV_TOPLAM);
            teklif.ARA_TOPLAM = tbl.Sum(a => a.ARA_TOPLAM);
            teklif.GENEL_TOPLAM = tbl.Sum(a => a.GENEL_TOPLAM);
            teklif.ISKONTO_TOPLAM = tbl.Sum(a => a.ISKONTO_TOPLAM);

            // An ID above zero means an existing header, which is only updated; its lines are not
            // re-pointed in this branch.
            if (teklif.ID > 0)
                Update(teklif);
            else
            {
                teklif.TEKLIF_TARIHI = teklif.TEKLIF_TARIHI ?? DateTime.Now;
                teklif.GECERLILIK_TARIHI = teklif.GECERLILIK_TARIHI ?? DateTime.Now;
                teklif.GUNCELLEME_TARIHI = DateTime.Now;
                teklif.OLUSTURULMA_TARIHI = DateTime.Now;
                teklif.SENKRONIZASYON = teklif.SENKRONIZASYON ?? 0;
                teklif.AKTIF = teklif.AKTIF ?? 1;

                Add(teklif);

                // After Add, each line takes the cari and ID of the header as they then stand.
                foreach (var t in tbl)
                {
                    t.CARIKART_ID = teklif.CARIKART_ID;
                    t.TEKLIF_ID = teklif.ID;
                }

                //Detay kayıtlarının cariID alanları tekliftekiyle aynı tutulmalı.
                bllTeklifDetay.UpdateAll(tbl);
            }
        }

        public void TeklifCariAta(int teklifID, int cariID)
        {
            TBL_TEKLIF teklif = GetAll(a => a.ID == teklifID).FirstOrDefault();

            if(teklif != null)
            {
                teklif.CARIKART_ID = cariID;
                Update(teklif);
            }

            // The lines are updated even when no header with that ID exists.
            List<TBL_TEKLIF_DETAY> listTeklifDetay = bllTeklifDetay.GetAll(a => a.TEKLIF_ID == teklifID).ToList();

            foreach (var td in listTeklifDetay)
            {
                td.CARIKART_ID = cariID;
            }

            bllTeklifDetay.UpdateAll(listTeklifDetay);
        }
    }
}
