/*
 * Keyed by a plain [Key] int ID, so value generation follows convention, where a single int key is
 * treated as store-generated. The two JSON_ARRAY properties hold JSON as raw strings that are not
 * parsed here.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class VW_001_BILDIRIM
    {
        [Key]
        public int ID { get; set; }
        public string ICERIK { get; set; }
        public string MMX_CLIENT_JSON_ARRAY { get; set; }
        public string MODUL_JSON_ARRAY { get; set; }
    }
}
