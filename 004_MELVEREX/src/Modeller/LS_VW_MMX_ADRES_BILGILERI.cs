/*
 * Flat read model of address fields: neighbourhood, district, city and plate code, each with a
 * fixed length limit.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Modeller
{
    public class VW_MMX_ADRES_BILGILERI
    {
        /// <summary>
        /// The name MAHALLE_ID is neither ID nor the type name followed by ID, so Entity Framework
        /// convention would not find a key without Key. With None, the value comes from the data
        /// and is not generated.
        /// </summary>
        [Key]
        [DatabaseGeneratedAttribute(DatabaseGeneratedOption.None)]
        public int MAHALLE_ID { get; set; }
        [StringLength(13)]
        public string MAHALLE_KODU { get; set; }
        [StringLength(51)]
        public string MAHALLE_ADI { get; set; }
        [StringLength(51)]
        public string ILCE { get; set; }
        [StringLength(41)]
        public string SEHIR { get; set; }
        [StringLength(13)]
        public string SEHIR_PLAKA_KODU { get; set; }
        [StringLength(13)]
        public string ILCE_KODU { get; set; }
        [StringLength(155)]
        public string ACIKLAMA { get; set; }
    }
}
