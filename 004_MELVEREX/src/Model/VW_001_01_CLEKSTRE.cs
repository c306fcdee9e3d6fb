/*
 * Entity keyed by a non-generated LOGICALREF with CARI_KODU, CARI_UNVAN and FICHENO strings,
 * required CLIENTREF and SALESMANREF, a short MODULENR and a nullable DATE_.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class VW_001_01_CLEKSTRE
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }
        public string CARI_KODU { get; set; }
        public string CARI_UNVAN { get; set; }
        public int CLIENTREF { get; set; }
        /// <summary>
        /// DATE_ is nullable, so a row may lack a date.
        /// </summary>
        public DateTime? DATE_ { get; set; }
        public string FICHENO { get; set; }
        public short MODULENR { get; set; }
        public int SALESMANREF { get; set; }
    }
}
