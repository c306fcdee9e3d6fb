/*
 * Maps LG_SLSMAN rows with code, text, type, status and organisational id columns, keyed by a
 * database-generated LOGICALREF identity.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class LG_SLSMAN
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int LOGICALREF { get; set; }
        /// <summary>
        /// ACTIVE is an int rather than a bool, so any filter on it has to compare against the
        /// stored number.
        /// </summary>
        public int ACTIVE { get; set; }
        /// <summary>
        /// CAPIBLOCK_CREADEDDATE is the only date column and is nullable, so rows without it read
        /// as null.
        /// </summary>
        public DateTime? CAPIBLOCK_CREADEDDATE { get; set; }
        public int CARDTYPE { get; set; }
        public string CODE { get; set; }
        public string DEFINITION_ { get; set; }
        public int DEPTID { get; set; }
        public int DIVISID { get; set; }
        /// <summary>
        /// FIRMNR is a short, unlike the other numeric columns, so assigning it a value out of
        /// short range will not compile without a cast.
        /// </summary>
        public short FIRMNR { get; set; }
        public int ORGLOGICREF { get; set; }
        public string POSITION_ { get; set; }
        public int RECSTATUS { get; set; }
        public int SITEID { get; set; }
        public string SPECODE { get; set; }
        public int TYP { get; set; }
    }
}
