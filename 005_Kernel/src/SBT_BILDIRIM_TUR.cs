/*
 * Holds an int ID and a string ADI as plain settable properties with no logic.
 */
namespace DRANOREL
{
    public partial class SBT_BILDIRIM_TUR
    {
        public int ID { get; set; }
        public string ADI { get; set; }
    }
}
