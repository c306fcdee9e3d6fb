/*
 * Entity with an int ID key, two optional dates, two required int columns and a string column.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class MMX_CLIENT_BLOCK_ITEMS
    {
        [Key]
        public int ID { get; set; }
        /// <summary>
        /// Both dates are nullable, so a row may lack either bound, while CARI_ID and ITEM_ID read
        /// 0 when unset.
        /// </summary>
        public DateTime? BASLANGIC_TARIHI { get; set; }
        public DateTime? BITIS_TARIHI { get; set; }
        public int CARI_ID { get; set; }
        public int ITEM_ID { get; set; }
        public string KISITLAMA_TURU { get; set; }
    }
}
