/*
 * Stores one double? coordinate pair keyed to a parent by a nullable int.
 */
namespace OBVOTIX.Model
{
    public class TBL_CARIKART_HIZMET_NOKTASI_COORDS
    {
        public int ID { get; set; }
        public int? CARIKART_HIZMET_NOKTASI_ID { get; set; }
        public double? LAT { get; set; }
        public double? LNG { get; set; }
    }
}
