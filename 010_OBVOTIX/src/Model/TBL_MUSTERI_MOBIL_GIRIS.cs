/*
 * Uses PascalCase names, unlike the upper-case names elsewhere; ServisAdresleri is a single
 * string, and nothing here parses it.
 */
namespace OBVOTIX.Model
{
    public class TBL_MUSTERI_MOBIL_GIRIS
    {
        public int ID { get; set; }
        public int? MusteriID { get; set; }
        public string Plasiyer { get; set; }
        public string FirmaAdi { get; set; }
        public string Telefon { get; set; }
        public string Mail { get; set; }
        public string KullaniciAdi { get; set; }
        public string Sifre { get; set; }
        public string ServisAdresleri { get; set; }
    }
}
