/*
 * Entity Framework entity keyed by LOGICALREF, whose value is supplied rather than generated by
 * the database.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;

namespace MELVEREX.Model
{
    public class VW_CAPIPERIOD
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public Int32 LOGICALREF { get; set; }

        public Int16? NR { get; set; }

        public Int16? FIRMNR { get; set; }

        /// <summary>
        /// BEGDATE and ENDDATE are both nullable, so a range check must handle either end being
        /// missing.
        /// </summary>
        public DateTime? BEGDATE { get; set; }

        public DateTime? ENDDATE { get; set; }

        public Int16? ACTIVE { get; set; }

        /// <summary>
        /// KEY1 to KEY4 are separate nullable shorts and are not part of the EF key, which is
        /// LOGICALREF alone.
        /// </summary>
        public Int16? KEY1 { get; set; }

        public Int16? KEY2 { get; set; }

        public Int16? KEY3 { get; set; }

        public Int16? KEY4 { get; set; }

        public Int16? PERLOCALCTYPE { get; set; }

        public Int16? PERREPCURR { get; set; }

        [StringLength(61)]
        public String NAME { get; set; }

        [StringLength(51)]
        public String TITLE { get; set; }

    }
}
