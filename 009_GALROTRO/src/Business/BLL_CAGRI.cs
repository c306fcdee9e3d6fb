/*
 * Records calls. AramaEkle inserts a record with DURUM 0, and AramaBitir closes the last such open
 * record for a channel or called number, or inserts a finished one if none is open.
 */
using System;
using System.Linq;
using GALROTRO;
using OBVOTIX;
using OBVOTIX.Model;
using OBVOTIX.Entities;
using System.Web;
using System.Net.Http;

namespace GALROTRO.Business
{
    public class BLL_CAGRI : BllBaseAbstract<TBL_CAGRI>
    {
        public void AramaGuncelle(TBL_CAGRI cagri)
        {
            Update(cagri);
        }

        public void AramaEkle(string aranan, string arayan, string kanal, DateTime? bitisTarihi = null, int sure = 0)
        {
            // Nothing is stored unless both numbers are non-empty.
            if (!string.IsNullOrEmpty(aranan) && !string.IsNullOrEmpty(arayan))
            {
                TBL_CAGRI tbl = new TBL_CAGRI();
                tbl.ARANAN = aranan;
                tbl.ARAYAN = arayan;
                tbl.DEVICE_ID = kanal;
                tbl.BASLANGIC_TARIHI = DateTime.Now;
                tbl.BITIS_TARIHI = bitisTarihi ?? DateTime.Now;
                tbl.SURE = sure;
                tbl.DURUM = 0;
                tbl.TUR_ID = 1;

                Add(tbl);
            }
        }

        public void AramaBitir(string aranan, string arayan, int sure, string kanal)
        {
            // A record matches on the channel or on the called number, so either one is enough.
            TBL_CAGRI cagri = GetAll(x => ((x.DEVICE_ID == kanal || x.ARANAN == aranan) && x.DURUM == 0)).LastOrDefault();

            if (cagri != null)
            {
                cagri.BITIS_TARIHI = DateTime.Now;
                // With no positive duration given, it is taken from the start time: started
                // 10:00:00 and ended 10:02:30 gives 150 seconds.
                cagri.SURE = sure > 0 ? sure : (int)(DateTime.Now - (cagri.BASLANGIC_TARIHI ?? cagri.BITIS_TARIHI.Value)).TotalSeconds;
                // DURUM becomes 1 only with a positive duration; otherwise it stays 0 and a later
                // call can match the record again.
                cagri.DURUM = short.Parse((sure > 0 ? 1 : 0).ToString());
                Update(cagri);
            }
            else
            {
                AramaEkle(aranan, arayan, kanal, DateTime.Now, sure);
            }
        }
    }
}
