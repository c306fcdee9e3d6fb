/*
 * Entity keyed by a non-generated LOGICALREF with a DETAIL_COUNT int, a FICHENO string and a
 * required SALESMANREF.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class VW_001_01_HAREKETI_OLMAYAN_SIPARISLER
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }
        /// <summary>
        /// DETAIL_COUNT is an int, so it holds counts up to 2147483647.
        /// </summary>
        public int DETAIL_COUNT { get; set; }
        public string FICHENO { get; set; }
        public int SALESMANREF { get; set; }
    }
}
