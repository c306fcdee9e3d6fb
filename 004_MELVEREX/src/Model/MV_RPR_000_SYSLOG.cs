/*
 * Entity keyed by a non-generated LOGICALREF with ACIKLAMA, ACIKLAMA2 and KULLANICI strings, a
 * short MODUL_NR, a nullable TARIH and a required YAPILAN_ISLEM_ID.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class MV_RPR_000_SYSLOG
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }
        public string ACIKLAMA { get; set; }
        public string ACIKLAMA2 { get; set; }
        public string KULLANICI { get; set; }
        /// <summary>
        /// MODUL_NR is short, so it is limited to -32768 through 32767.
        /// </summary>
        public short MODUL_NR { get; set; }
        public DateTime? TARIH { get; set; }
        public int YAPILAN_ISLEM_ID { get; set; }
    }
}
