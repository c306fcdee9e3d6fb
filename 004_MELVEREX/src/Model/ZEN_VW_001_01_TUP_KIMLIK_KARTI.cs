/*
 * Maps one row of the view to an Entity Framework entity keyed by ID, with serial numbers, latest
 * depot and customer references, owner and stock fields.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class ZEN_VW_001_01_TUP_KIMLIK_KARTI
    {
        /// <summary>
        /// This key has no DatabaseGeneratedOption.None, so by Entity Framework convention an int
        /// key is treated as database-generated on insert.
        /// </summary>
        [Key]
        public int ID { get; set; }
        public string EK_BARKOD { get; set; }
        public int HAREKET_DURUM_ID { get; set; }
        public string SERI_NO { get; set; }
        public string SERI_NO_TORSARO { get; set; }
        public string SERI_NO_URETICI { get; set; }
        /// <summary>
        /// The only nullable column here; every other value type must be present in each row.
        /// </summary>
        public short? SON_DURUM_DEPO_ID { get; set; }
        public string SON_DURUM_MUSTERI { get; set; }
        public int SON_DURUM_MUSTERI_ID { get; set; }
        public short TUP_AKTIFLIK { get; set; }
        public int TUP_SAHIBI_ID { get; set; }
        public string TUP_STOK_ADI { get; set; }
        public int TUP_STOK_ID { get; set; }
    }
}
