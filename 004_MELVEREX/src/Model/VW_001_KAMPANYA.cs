/*
 * Maps rows that carry an ACTIVE int flag, an optional date range, an optional client reference
 * and a PRIORITY that is kept as text.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class VW_001_KAMPANYA
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }
        public int ACTIVE { get; set; }
        public DateTime? BEGDATE { get; set; }
        /// <summary>
        /// A null CLIENTREF loads as null; the other int column, ACTIVE, must be present.
        /// </summary>
        public int? CLIENTREF { get; set; }
        public DateTime? ENDDATE { get; set; }
        /// <summary>
        /// Stored as a string, so comparisons between priorities are textual.
        /// </summary>
        public string PRIORITY { get; set; }
    }
}
