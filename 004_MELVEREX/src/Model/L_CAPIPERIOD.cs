/*
 * Entity with a database-generated LOGICALREF key, two optional dates and short and string
 * columns.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class L_CAPIPERIOD
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int LOGICALREF { get; set; }
        /// <summary>
        /// BEGDATE and ENDDATE are nullable, so a row may hold either date, both or neither, and
        /// null is not a default date.
        /// </summary>
        public DateTime? BEGDATE { get; set; }
        public DateTime? ENDDATE { get; set; }
        public short FIRMNR { get; set; }
        public short NR { get; set; }
        public string PERLOCALCTYPE { get; set; }
    }
}
