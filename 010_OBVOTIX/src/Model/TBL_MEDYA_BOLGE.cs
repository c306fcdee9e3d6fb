/*
 * Links a MEDYA_ID to a BOLGE_ID, and nothing here prevents duplicate pairs.
 */
namespace OBVOTIX.Model
{
    public class TBL_MEDYA_BOLGE
    {
        public int ID { get; set; }
        public int? MEDYA_ID { get; set; }
        public int? BOLGE_ID { get; set; }
    }
}
