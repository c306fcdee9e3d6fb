/*
 * Entity keyed by a non-generated LOGICALREF with required CARDREF and UOMREF integers and a
 * CLIENTCODE string.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class VW_001_01_PRCLIST_SON_SATIS
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }
        public int CARDREF { get; set; }
        public string CLIENTCODE { get; set; }
        public int UOMREF { get; set; }
    }
}
