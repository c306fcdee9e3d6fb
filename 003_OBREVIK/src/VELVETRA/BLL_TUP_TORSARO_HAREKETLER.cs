/*
 * Loads the whole TORSARO movements view into memory through a new context. It then splits the
 * rows into sent ones (TORSARO_GONDERILDI == 1) and all others, including null and any other
 * value.
 */
using MELVEREX;
using MELVEREX.Entities;
using MELVEREX.Model;
using System.Collections.Generic;
using System.Linq;

namespace OBREVIK.VELVETRA
{
    public class BLL_TUP_TORSARO_HAREKETLER : BllBaseAbstract<ZEN_VW_001_01_TUP_TORSARO_HAREKETLER>
    {
        public LS_TORSARO_HAREKETLER torsaroHareketleriListele()
        {
            A_MODEL db = new A_MODEL(BaseRepository.conStr);

            LS_TORSARO_HAREKETLER sonuc = new LS_TORSARO_HAREKETLER();
            List<ZEN_VW_001_01_TUP_TORSARO_HAREKETLER> gelenListe = db.ZEN_VW_001_01_TUP_TORSARO_HAREKETLER.ToList();

            sonuc.gonderilen = gelenListe.Where(a => a.TORSARO_GONDERILDI == 1).ToList();
            sonuc.gonderilmeyenler = gelenListe.Where(a => a.TORSARO_GONDERILDI != 1).ToList();


            return sonuc;
        }
    }
}
