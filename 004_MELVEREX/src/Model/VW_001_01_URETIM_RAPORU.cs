/*
 * Read model with a supplied key, an optional date and two text columns.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class VW_001_01_URETIM_RAPORU
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }
        /// <summary>
        /// Null when the underlying row has no date.
        /// </summary>
        public DateTime? DATE_ { get; set; }
        public string NAME { get; set; }
        public string STGRPCODE { get; set; }
    }
}
