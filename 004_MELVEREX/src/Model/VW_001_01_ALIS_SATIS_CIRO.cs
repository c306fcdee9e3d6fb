/*
 * Holds one row keyed by LOGICALREF, with CLCARD_ text fields capped at lengths from 11 to 201
 * characters, an Int16 CLCARD_ACTIVE, an Int16 TRCODE, a double TOTAL and a DATE_.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class VW_001_01_ALIS_SATIS_CIRO
    {
        /// <summary>
        /// LOGICALREF is the whole key and is not generated by the database, so each row must bring
        /// its own unique value.
        /// </summary>
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public Int32 LOGICALREF { get; set; }
        [StringLength(17)]
        public string CLCARD_CODE { get; set; }
        [StringLength(201)]
        public string CLCARD_DEFINITION_ { get; set; }
        [StringLength(11)]
        public string CLCARD_SPECODE { get; set; }
        [StringLength(31)]
        public string CLCARD_TAXOFFICE { get; set; }
        [StringLength(16)]
        public string CLCARD_TAXNR { get; set; }
        [StringLength(11)]
        public string CLCARD_CYPHCODE { get; set; }
        [StringLength(21)]
        public string CLCARD_INCHARGE { get; set; }
        public Int16? CLCARD_ACTIVE { get; set; }
        public Int16? TRCODE { get; set; }
        public double? TOTAL { get; set; }
        public DateTime? DATE_ { get; set; }
        
    }
}
