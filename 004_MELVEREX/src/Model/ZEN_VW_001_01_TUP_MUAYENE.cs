/*
 * Maps one row of the view to an Entity Framework entity keyed by LOGICALREF, with source and
 * target depot numbers, an optional date, owner, serial and stock fields.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class ZEN_VW_001_01_TUP_MUAYENE
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }
        public short ISLEM_CIKIS_DEPO_NR { get; set; }
        public short ISLEM_HEDEF_DEPO_NR { get; set; }
        public DateTime? ISLEM_TARIHI { get; set; }
        public int TUP_KIMLIK_KART_ID { get; set; }
        /// <summary>
        /// Owner and stock references are nullable while the identity card and the
        /// TUP_YASAM_DONGUSU_ID reference must be present in every row.
        /// </summary>
        public int? TUP_SAHIBI_ID { get; set; }
        public string TUP_SAHIBI_UNVAN { get; set; }
        public string TUP_SERI { get; set; }
        public string TUP_STOK_ADI { get; set; }
        public int? TUP_STOK_ID { get; set; }
        public int TUP_YASAM_DONGUSU_ID { get; set; }
    }
}
