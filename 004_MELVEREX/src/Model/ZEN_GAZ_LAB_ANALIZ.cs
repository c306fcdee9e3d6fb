/*
 * Maps analysis rows with optional fill, gas and card references, a result flag, a date and
 * results stored as a JSON string.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class ZEN_GAZ_LAB_ANALIZ
    {
        [Key]
        public int ID { get; set; }
        public int? DOLUM_ISLEM_ID { get; set; }
        public int? GAZ_STOK_ID { get; set; }
        public short? ISLEM_SONUCU { get; set; }
        public DateTime? ISLEM_TARIHI { get; set; }
        /// <summary>
        /// Raw JSON text; nothing in this class parses or validates it.
        /// </summary>
        public string TEST_SONUC_JSON { get; set; }
        public int? TUP_KIMLIK_KART_ID { get; set; }
    }
}
