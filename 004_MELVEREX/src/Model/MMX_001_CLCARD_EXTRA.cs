/*
 * Entity with an int ID key and a non-nullable int CARI_ID column.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class MMX_001_CLCARD_EXTRA
    {
        [Key]
        public int ID { get; set; }
        public int CARI_ID { get; set; }
    }
}
