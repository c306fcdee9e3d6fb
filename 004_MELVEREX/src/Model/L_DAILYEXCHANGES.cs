/*
 * Entity with a database-generated LOGICALREF key, int and short columns, one optional date, a
 * string and four optional rates.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class L_DAILYEXCHANGES
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int LOGICALREF { get; set; }
        public int APPROVE { get; set; }
        /// <summary>
        /// APPROVEDATE and DATE_ are plain ints, while EDATE is the only DateTime column, and it
        /// may be null.
        /// </summary>
        public int APPROVEDATE { get; set; }
        public short CRTYPE { get; set; }
        public int DATE_ { get; set; }
        public DateTime? EDATE { get; set; }
        public string GLOBALID { get; set; }
        /// <summary>
        /// Each RATES column is a nullable double, so a missing rate reads null rather than 0.
        /// </summary>
        public double? RATES1 { get; set; }
        public double? RATES2 { get; set; }
        public double? RATES3 { get; set; }
        public double? RATES4 { get; set; }
    }
}
