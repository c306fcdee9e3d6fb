/*
 * Each stage points to a parent through SUREC_ID; AKTIF is a non-nullable short, so a new instance
 * reads 0, not null, unlike sibling classes.
 */
namespace OBVOTIX.Model
{
    public class TBL_SUREC_ASAMA
    {
        public int ID { get; set; }
        public string ADI { get; set; }
        public int? SUREC_ID { get; set; }
        public int? SIRA { get; set; }
        public string OPSIYON { get; set; }
        public string OZEL_ALAN_1 { get; set; }
        public double? OZEL_ALAN_2 { get; set; }
        public short? TUR { get; set; }
        public short AKTIF { get; set; }
    }
}
