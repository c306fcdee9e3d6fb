/*
 * Entity keyed by a non-generated LOGICALREF with CARI_KODU, CARI_UNVAN, DOCODE and FICHENO, six
 * GENEXP strings and a nullable DATE_.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class VW_001_01_INVOICE
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }
        public string CARI_KODU { get; set; }
        public string CARI_UNVAN { get; set; }
        public DateTime? DATE_ { get; set; }
        public string DOCODE { get; set; }
        public string FICHENO { get; set; }
        /// <summary>
        /// GENEXP1 through GENEXP6 are six separate string columns rather than a collection, so
        /// adding one more means adding a property.
        /// </summary>
        public string GENEXP1 { get; set; }
        public string GENEXP2 { get; set; }
        public string GENEXP3 { get; set; }
        public string GENEXP4 { get; set; }
        public string GENEXP5 { get; set; }
        public string GENEXP6 { get; set; }
    }
}
