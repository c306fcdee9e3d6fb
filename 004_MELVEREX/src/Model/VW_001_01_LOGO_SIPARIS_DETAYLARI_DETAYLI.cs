/*
 * Entity keyed by a non-generated LOGICALREF with a required BEKLEYEN_MIKTAR double, a nullable
 * DATE_, IS_CODE and IS_DEFINITION strings, a required ORDFICHEREF, a nullable SALESMANREF and a
 * short SOURCEINDEX.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class VW_001_01_LOGO_SIPARIS_DETAYLARI_DETAYLI
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }
        public double BEKLEYEN_MIKTAR { get; set; }
        public DateTime? DATE_ { get; set; }
        public string IS_CODE { get; set; }
        public string IS_DEFINITION { get; set; }
        public int ORDFICHEREF { get; set; }
        /// <summary>
        /// SALESMANREF is nullable here, unlike every other SALESMANREF in this namespace.
        /// </summary>
        public int? SALESMANREF { get; set; }
        public short SOURCEINDEX { get; set; }
    }
}
