/*
 * Several records may share one LISANS_ID; VARSAYILAN is short? and DURUM is bool?, and nothing
 * limits how many records are marked.
 */
namespace OBVOTIX.Model
{
    public class TBL_LISANS_SERVIS_ADRES
    {
        public int ID { get; set; }
        public int? LISANS_ID { get; set; }
        public string SERVIS_ADRESI { get; set; }
        public string SERVIS_TANIMI { get; set; }
        public short? VARSAYILAN { get; set; }
        public bool? DURUM { get; set; }
    }
}
