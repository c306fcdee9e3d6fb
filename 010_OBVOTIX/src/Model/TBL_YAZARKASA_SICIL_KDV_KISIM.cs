/*
 * Record pairing SICIL_NO with a KDV_KISIM_JSON string; nothing here parses or validates that
 * string.
 */
namespace OBVOTIX.Model
{
    public partial class TBL_YAZARKASA_SICIL_KDV_KISIM
    {
        public int ID { get; set; }
        public string SICIL_NO { get; set; }
        public string KDV_KISIM_JSON { get; set; }
    }
}
