/*
 * Stores gas lab analyses and records each one on the tube's life-cycle through
 * BLL_TUP_YASAM_DONGUSU. It also looks up analyses by tube, by today's date, or by tube and
 * filling.
 */
using MELVEREX.Model;
using MELVEREX;
using System;
using System.Collections.Generic;
using System.Linq;

namespace OBREVIK.VELVETRA
{
    public class BLL_GAZ_LAB_ANALIZ : BllBaseAbstract<ZEN_GAZ_LAB_ANALIZ>
    {
        public void Kaydet(ZEN_GAZ_LAB_ANALIZ analiz, string tupBarkod, string tydAciklama, short depo)
        {
            new BLL_GAZ_LAB_ANALIZ().Add(analiz);

            // Movement type 201 is used only when ISLEM_SONUCU equals 1. Any other value, null
            // included, gives 200.
            short harektTuru = 201;
            if (analiz.ISLEM_SONUCU != 1)
                harektTuru = 200;

            // TUP_KIMLIK_KART_ID must be set, because .Value is read. The same depo is passed for
            // both warehouse arguments.
            new BLL_TUP_YASAM_DONGUSU().Ekle(tupBarkod, tydAciklama, harektTuru, "", "", -1, -1, -1, analiz.TUP_KIMLIK_KART_ID.Value, -1, depo, depo, 0, null, null, null, null, null, true);
        }

        public List<ZEN_GAZ_LAB_ANALIZ> GazAnalizTupBazliGetir(List<int> TupKimlikID)
        {
            // Strips the time of day by formatting and re-parsing with the current culture. The
            // filter below therefore keeps only analyses dated after today's midnight.
            var bugun = DateTime.Parse(DateTime.Now.ToShortDateString());

            return new BLL_GAZ_LAB_ANALIZ().GetAll(p => TupKimlikID.Contains(p.TUP_KIMLIK_KART_ID.Value) && p.ISLEM_TARIHI > bugun).ToList();
        }

        public List<ZEN_GAZ_LAB_ANALIZ> DolumAnaliziGetirTkkIDDolumIslemID(int tkkID, int dolumIslemID)
        {
            return new BLL_GAZ_LAB_ANALIZ().GetAll(p => p.TUP_KIMLIK_KART_ID == tkkID && p.DOLUM_ISLEM_ID == dolumIslemID).ToList();
        }
    }
}
