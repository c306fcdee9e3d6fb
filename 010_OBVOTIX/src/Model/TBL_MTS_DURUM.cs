/*
 * An int ID and an ISLEM string, with no logic.
 */
namespace OBVOTIX.Model
{
    public class TBL_MTS_DURUM
    {
        public int ID { get; set; }
        public string ISLEM { get; set; }
    }
}
