/*
 * Free text keyed by a nullable KATEGORI_ID, with no logic.
 */
namespace OBVOTIX.Model
{
    public class TBL_KATEGORI_DETAY
    {
        public int ID { get; set; }
        public int? KATEGORI_ID { get; set; }
        public string ACIKLAMA { get; set; }
    }
}
