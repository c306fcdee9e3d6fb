/*
 * An int ID and one string, with no logic.
 */
namespace OBVOTIX.Model
{
    public class TBL_CARIKART_TUR
    {
        public int ID { get; set; }
        public string TUR_ADI { get; set; }
    }
}
