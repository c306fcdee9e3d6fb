/*
 * Stores an int? count for each LISANS_ID; nothing here bounds the count.
 */
namespace OBVOTIX.Model
{
    public class TBL_FIRMA_SUBE_KULLANICI_SAYISI
    {
        public int ID { get; set; }
        public int? AKTIF_KULLANICI_SAYISI { get; set; }
        public int? LISANS_ID { get; set; }
    }
}
