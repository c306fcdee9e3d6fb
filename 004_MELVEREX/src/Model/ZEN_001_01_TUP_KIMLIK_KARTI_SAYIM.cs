/*
 * Maps count header rows: client and CLIENT_ID references, a short DEPO_NR, an ISLEM_NO text, a
 * short ISLEM_TURU and an optional date.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class ZEN_001_01_TUP_KIMLIK_KARTI_SAYIM
    {
        [Key]
        public int ID { get; set; }
        public int CARI_ID { get; set; }
        public int CLIENT_ID { get; set; }
        /// <summary>
        /// DEPO_NR and ISLEM_TURU are shorts, so their values must fit in the smallint range.
        /// </summary>
        public short DEPO_NR { get; set; }
        public string ISLEM_NO { get; set; }
        public short ISLEM_TURU { get; set; }
        public DateTime? TARIH { get; set; }
    }
}
