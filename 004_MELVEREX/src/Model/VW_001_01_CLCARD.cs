/*
 * Entity keyed by a non-generated LOGICALREF with integer ACTIVE and CARDTYPE codes and four
 * strings, including EMAILADDR.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class VW_001_01_CLCARD
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }
        /// <summary>
        /// ACTIVE is an int rather than a bool, so any integer code fits.
        /// </summary>
        public int ACTIVE { get; set; }
        public int CARDTYPE { get; set; }
        public string CYPHCODE { get; set; }
        public string DEFINITION_ { get; set; }
        public string EMAILADDR { get; set; }
        public string SPECODE { get; set; }
    }
}
