/*
 * Settings holder with five strings and one int; the int defaults to 0 and the strings to null.
 */
namespace MELVEREX.Entities
{
    public class NetTahsilat
    {
        public int altBayi { get; set; }
        public string apiKullaniciAdi { get; set; }
        public string apiSifre { get; set; }
        public string bayiID { get; set; }
        public string returnUrl { get; set; }
        public string ustBayiServisAdresi { get; set; }
    }
}
