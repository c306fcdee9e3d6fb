/*
 * Entity with a database-generated LOGICALREF key plus a mix of nullable and required number and
 * string columns.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class L_CAPIWHOUSE
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int LOGICALREF { get; set; }
        /// <summary>
        /// COSTGRP, DIVISNR, FACTNR and NR are nullable, so null is kept apart from 0, unlike
        /// FIRMNR and SITEID, which read 0 when unset.
        /// </summary>
        public int? COSTGRP { get; set; }
        public short? DIVISNR { get; set; }
        public int? FACTNR { get; set; }
        public short FIRMNR { get; set; }
        /// <summary>
        /// LATITUTE and LONGITUDE are strings, not numbers, so any numeric use needs parsing first.
        /// </summary>
        public string LATITUTE { get; set; }
        public string LONGITUDE { get; set; }
        public string NAME { get; set; }
        public short? NR { get; set; }
        public int SITEID { get; set; }
    }
}
