/*
 * Plain entity pairing an optional ROTA_ID with a DAGITIM_KODU of up to 50 characters.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Modeller
{
    public class MMX_001_01_DAGITIM_ROTASI_DETAY
    {
        public int ID { get; set; }
        public Nullable<int> ROTA_ID { get; set; }
        [StringLength(50)]
        public string DAGITIM_KODU { get; set; }
    }
}
