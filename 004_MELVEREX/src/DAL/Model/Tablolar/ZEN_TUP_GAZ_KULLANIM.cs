using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class ZEN_TUP_GAZ_KULLANIM
    {
        [Key]
        public int ID { get; set; }
        public string ADR_AKTIF { get; set; }
        public string ANA_BIRIM_DEGER_CF2 { get; set; }
        public string BIRIM_DEGER_CF1 { get; set; }
        public int GAZ_BIRIM_SET_ID { get; set; }
        public string KULLANIM_MIKTARI { get; set; }
        public string LOGO_CARPANI_KULLAN { get; set; }
        public string SIRA { get; set; }
        public int TUP_BIRIM_SET_ID { get; set; }
    }
}
