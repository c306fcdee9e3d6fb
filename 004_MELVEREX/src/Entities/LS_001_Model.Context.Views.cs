/*
 * Holds one result row of six settable values, an int, four strings and a DateTime, with no logic
 * or checks.
 */
namespace MELVEREX.Entities
{
    public class SP_001_01_ROTA_DURUM_Result
    {
        public int CARI_ID { get; set; }
        public string CARI_ADI { get; set; }
        public string PERSONEL { get; set; }
        public System.DateTime Date { get; set; }
        public string DURUM { get; set; }
        public string ACIKLAMA { get; set; }
    }
}
