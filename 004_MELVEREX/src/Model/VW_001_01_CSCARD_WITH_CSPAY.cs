/*
 * Entity keyed by a non-generated LOGICALREF with a required CL_LOGICALREF, short DURUM and TUR
 * codes, a MUSTERI string and a nullable VADE_TARIHI.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class VW_001_01_CSCARD_WITH_CSPAY
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }
        public int CL_LOGICALREF { get; set; }
        /// <summary>
        /// DURUM and TUR are short, so each holds only -32768 through 32767.
        /// </summary>
        public short DURUM { get; set; }
        public string MUSTERI { get; set; }
        public short TUR { get; set; }
        public DateTime? VADE_TARIHI { get; set; }
    }
}
