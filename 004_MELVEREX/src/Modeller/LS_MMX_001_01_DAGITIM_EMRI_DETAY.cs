/*
 * Plain entity row whose nullable ints BASLIK_ID and IRSALIYE_ID have no navigation properties or
 * foreign-key attributes. TESLIM_ALAN is limited to 250 characters.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Modeller
{
    public class MMX_001_01_DAGITIM_EMRI_DETAY
    {
        public int ID { get; set; }
        public Nullable<int> BASLIK_ID { get; set; }
        public Nullable<int> IRSALIYE_ID { get; set; }
        public Nullable<short> DURUM { get; set; }
        [StringLength(250)]
        public string TESLIM_ALAN { get; set; }
        public Nullable<DateTime> TESLIM_TARIHI { get; set; }
        public string ACIKLAMA { get; set; }
    }
}
