/*
 * Holds one row keyed jointly by LOGICALREF and ISLEM_TURU. It carries nullable Int32 references
 * such as BNACCREF, CSHACCREF and CSREF, nullable double values such as AMOUNT, TRRATE and
 * REPORTNET, and 51-character BANKA_HESAP, BANKA and KASA texts.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class VW_001_01_CEKSENET_KISMI_ODEMELER
    {
        [Key, Column(Order = 0), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public Int32 LOGICALREF { get; set; }
        public Int16? PAYTYPE { get; set; }
        public Int32? BNACCREF { get; set; }
        public Int32? CSHACCREF { get; set; }
        public Int32? CASHTRNSREF { get; set; }
        public Int32? BNFCREF { get; set; }
        public Int32? CLFCREF { get; set; }
        public Int32? CSREF { get; set; }
        public DateTime? DATE_ { get; set; }
        public double? AMOUNT { get; set; }
        public double? DUEDIFFAMNT { get; set; }
        public Int16? TRCURR { get; set; }
        public double? TRRATE { get; set; }
        public double? TRNET { get; set; }
        public double? REPORTRATE { get; set; }
        public double? REPORTNET { get; set; }
        public Int16? DEVIR { get; set; }
        [StringLength(51)]
        public string BANKA_HESAP { get; set; }
        [StringLength(51)]
        public string BANKA { get; set; }
        [StringLength(51)]
        public string KASA { get; set; }
        /// <summary>
        /// ISLEM_TURU is the second part of the key, so a LOGICALREF may repeat across rows as long
        /// as ISLEM_TURU differs. Its 21-character limit applies to the key value too.
        /// </summary>
        [Key, Column(Order = 1), StringLength(21)]
        public string ISLEM_TURU { get; set; }
        [StringLength(17)]
        public string PORTFOYNO { get; set; }
        
    }
}
