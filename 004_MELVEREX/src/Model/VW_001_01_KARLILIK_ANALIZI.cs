/*
 * Entity keyed by a non-generated LOGICALREF with CLNTC_ and ITMSC_ code and name strings and a
 * nullable DATE_.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class VW_001_01_KARLILIK_ANALIZI
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }
        public string CLNTC_CODE { get; set; }
        public string CLNTC_DEFINITION_ { get; set; }
        /// <summary>
        /// DATE_ is nullable, so any filter on it must allow for rows that hold null.
        /// </summary>
        public DateTime? DATE_ { get; set; }
        public string ITMSC_CODE { get; set; }
        public string ITMSC_NAME { get; set; }
    }
}
