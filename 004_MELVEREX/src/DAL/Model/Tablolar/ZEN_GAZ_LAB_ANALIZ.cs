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
        public int ISLEM_SONUCU { get; set; }
        public DateTime? ISLEM_TARIHI { get; set; }
        public int? TUP_KIMLIK_KART_ID { get; set; }
    }
}
