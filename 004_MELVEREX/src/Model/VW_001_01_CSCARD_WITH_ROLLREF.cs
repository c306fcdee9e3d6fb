/*
 * Entity keyed by a non-generated LOGICALREF with a nullable DUEDATE, integer DURUM_ID, TUR_ID and
 * ROLLREF, and an OWING string.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class VW_001_01_CSCARD_WITH_ROLLREF
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }
        public DateTime? DUEDATE { get; set; }
        public int DURUM_ID { get; set; }
        /// <summary>
        /// OWING is a string, so the class does not hold it as a number.
        /// </summary>
        public string OWING { get; set; }
        public int ROLLREF { get; set; }
        public int TUR_ID { get; set; }
    }
}
