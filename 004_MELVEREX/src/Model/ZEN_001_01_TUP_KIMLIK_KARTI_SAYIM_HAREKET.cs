/*
 * Maps count detail rows that tie a SAYIM_ID to a card, recording old and new client and warehouse
 * values.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class ZEN_001_01_TUP_KIMLIK_KARTI_SAYIM_HAREKET
    {
        [Key]
        public int ID { get; set; }
        public short? DURUM { get; set; }
        /// <summary>
        /// The old values are nullable, so a row may lack them, but YENI_CARI_ID and YENI_DEPO_NR
        /// are required.
        /// </summary>
        public int? ESKI_CARI_ID { get; set; }
        public short? ESKI_DEPO_NR { get; set; }
        public int SAYIM_ID { get; set; }
        public int? TUP_KIMLIK_KART_ID { get; set; }
        public int YENI_CARI_ID { get; set; }
        public short YENI_DEPO_NR { get; set; }
    }
}
