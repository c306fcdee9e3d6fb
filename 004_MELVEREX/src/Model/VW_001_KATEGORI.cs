/*
 * Self-referencing tree rows. PARENT_ID is nullable, so a root has null while each child points at
 * another row's ID. URUNLER holds its contents as one string.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class VW_001_KATEGORI
    {
        [Key]
        public int ID { get; set; }
        public string ADI { get; set; }
        public string CARI_SPECODE { get; set; }
        public string CARI_YETKI_KODU { get; set; }
        public string OZEL_KOD3 { get; set; }
        public int? PARENT_ID { get; set; }
        public string URUNLER { get; set; }
    }
}
