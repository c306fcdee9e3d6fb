/*
 * Read model for a view row, keyed by ID plus ENT_FIRMA_UNVANI. The reference and type columns are
 * nullable, and the product name and code are capped at 51 and 25 characters.
 */
namespace MELVEREX.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;
    
    public partial class ZEN_VW_001_ENTEGRASYON_FIRMA_ESLESTIRME
    {
        [Key]
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int ID { get; set; }
        [StringLength(150)]
        public string ENTEGRASYON_KOD { get; set; }
        public Nullable<int> KAYNAK_REF { get; set; }
        public Nullable<short> ENTEGRASYON_TUR { get; set; }
        public Nullable<int> ENTEGRASYON_FIRMA_ID { get; set; }
        [StringLength(51)]
        public string URUN_ADI { get; set; }
        [StringLength(25)]
        public string URUN_KODU { get; set; }
        /// <summary>
        /// The second key part; as part of the key, a row is identified only by ID together with
        /// this text.
        /// </summary>
        [Key]
        [Column(Order = 1)]
        [StringLength(250)]
        public string ENT_FIRMA_UNVANI { get; set; }
    }
}
