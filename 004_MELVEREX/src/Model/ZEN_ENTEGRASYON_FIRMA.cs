/*
 * Maps an ID key and a required ENT_CARI_ID.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class ZEN_ENTEGRASYON_FIRMA
    {
        [Key]
        public int ID { get; set; }
        public int ENT_CARI_ID { get; set; }
    }
}
