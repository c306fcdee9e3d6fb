using System.Collections.Generic;
using System.Linq;
using MELVEREX.Model;

namespace OBREVIK.View
{
    /// <summary>
    /// Personel konumları (VW_001_01_CLIENT_GEOPOS: MMX_CLIENT_GEO_POS kayıtları, personel adı ve cari unvanıyla).
    /// </summary>
    public class BLL_VW_CLIENT_GEOPOS : BllBaseAbstract<VW_001_01_CLIENT_GEOPOS>
    {
        /// <summary>
        /// Her personelin son konumu. Hız hiz1..hiz2 arasında (0 sınır yok demek), kullaniciId / konumTurId -1 ise hepsi;
        /// aranan başlıkta, personel adında ya da cari unvanında aranır.
        /// </summary>
        public List<VW_001_01_CLIENT_GEOPOS> Ara(string aranan, double hiz1, double hiz2, int kullaniciId, int konumTurId)
        {
            // Grouping runs in memory after Konumlar has loaded every matching point. The newest
            // ISLEM_TARIHI per user wins, and on a tie the first in query order is kept.
            return Konumlar(aranan, hiz1, hiz2, kullaniciId, konumTurId)
                .GroupBy(a => a.KULLANICI_ID)
                .Select(g => g.OrderByDescending(a => a.ISLEM_TARIHI).First())
                .ToList();
        }

        internal List<VW_001_01_CLIENT_GEOPOS> Konumlar(string aranan, double hiz1, double hiz2, int kullaniciId, int konumTurId)
        {
            string aranacak = (aranan ?? "").ToLower();
            // A bound of 0 or less turns that speed limit off. So hiz1 5 with hiz2 0 keeps every
            // point at speed 5 or more.
            return GetAll(a => (hiz1 <= 0 || a.HIZ >= hiz1) && (hiz2 <= 0 || a.HIZ <= hiz2)
                               && (kullaniciId == -1 || a.KULLANICI_ID == kullaniciId)
                               && (konumTurId == -1 || a.KONUM_TURU == konumTurId)
                               && (aranacak == "" || (a.BASLIK != null && a.BASLIK.ToLower().Contains(aranacak))
                                                  || (a.KULLANICI_ADI != null && a.KULLANICI_ADI.ToLower().Contains(aranacak))
                                                  || (a.CARI_UNVAN != null && a.CARI_UNVAN.ToLower().Contains(aranacak))))
                   .ToList();
        }
    }
}
