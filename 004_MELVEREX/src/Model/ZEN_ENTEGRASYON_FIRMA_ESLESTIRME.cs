/*
 * Pairs an ENTEGRASYON_FIRMA_ID with an ENTEGRASYON_KOD text, an optional short type and an
 * optional source reference.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class ZEN_ENTEGRASYON_FIRMA_ESLESTIRME
    {
        [Key]
        public int ID { get; set; }
        public int ENTEGRASYON_FIRMA_ID { get; set; }
        public string ENTEGRASYON_KOD { get; set; }
        public short? ENTEGRASYON_TUR { get; set; }
        public int? KAYNAK_REF { get; set; }
    }
}
