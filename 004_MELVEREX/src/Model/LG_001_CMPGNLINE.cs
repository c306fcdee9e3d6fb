/*
 * Record keyed by a database-assigned LOGICALREF, with a non-nullable int CAMPCARDREF and a
 * nullable short LINENR.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class LG_001_CMPGNLINE
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int LOGICALREF { get; set; }
        public int CAMPCARDREF { get; set; }
        public short? LINENR { get; set; }
    }
}
