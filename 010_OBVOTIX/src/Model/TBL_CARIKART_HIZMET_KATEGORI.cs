/*
 * Links two records by nullable int keys, with no logic or checks.
 */
namespace OBVOTIX.Model
{
    public class TBL_CARIKART_HIZMET_KATEGORI
    {
        public int ID { get; set; }
        public int? CARIKART_ID { get; set; }
        public int? KATEGORI_ID { get; set; }
    }
}
