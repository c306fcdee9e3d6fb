/*
 * Holds a short? SIRA and short? flags; TBL_SUREC_ASAMA carries an int? SUREC_ID that can point to
 * it.
 */
namespace OBVOTIX.Model
{
    public class TBL_SUREC
    {
        public int ID { get; set; }
        public string ADI { get; set; }
        public short? SIRA { get; set; }
        public string OZEL_ALAN1 { get; set; }
        public double? OZEL_ALAN2 { get; set; }
        public string OPSIYON { get; set; }
        public short? TUR { get; set; }
        public short? AKTIF { get; set; }
    }
}
