/*
 * Plain entity with a 50-character KODU, a free-length ACIKLAMA and an optional ARAC_ID that has
 * no navigation property.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Modeller
{
    public class MMX_001_01_DAGITIM_ROTASI
    {
        public int ID { get; set; }
        [StringLength(50)]
        public string KODU { get; set; }
        public string ACIKLAMA { get; set; }
        public Nullable<int> ARAC_ID { get; set; }
    }
}
