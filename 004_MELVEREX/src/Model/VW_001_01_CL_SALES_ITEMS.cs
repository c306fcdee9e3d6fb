/*
 * Entity keyed by a non-generated LOGICALREF, plus a required CARI_ID integer and no other
 * members.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class VW_001_01_CL_SALES_ITEMS
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }
        public int CARI_ID { get; set; }
    }
}
