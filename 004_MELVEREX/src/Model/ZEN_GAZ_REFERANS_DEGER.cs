/*
 * Maps a required GAZ_STOK_ID to a REFERANS_JSON string that is not parsed here.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class ZEN_GAZ_REFERANS_DEGER
    {
        [Key]
        public int ID { get; set; }
        public int GAZ_STOK_ID { get; set; }
        public string REFERANS_JSON { get; set; }
    }
}
