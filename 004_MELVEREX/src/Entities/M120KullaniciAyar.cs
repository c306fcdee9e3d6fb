/*
 * Holds two string settings; both are null until assigned.
 */
namespace MELVEREX.Entities
{
    public class M120KullaniciAyar
    {
        public string kullaniciAdiAlani { get; set; }
        public string sifreAlani { get; set; }
    }
}
