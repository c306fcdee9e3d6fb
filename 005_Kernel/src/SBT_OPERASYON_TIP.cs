/*
 * Holds an int ID and two strings, ADI and ACIKLAMA, as plain settable properties.
 */
namespace DRANOREL
{
    public partial class SBT_OPERASYON_TIP
    {
        public int ID { get; set; }
        public string ADI { get; set; }
        public string ACIKLAMA { get; set; }
    }
}
