/*
 * Read model for a view row; ID has no [Key] attribute and is picked as the key by EF6 convention.
 * REFERANS_JSON is unbounded text that this class does not parse.
 */
namespace MELVEREX.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;
    
    public partial class ZEN_VW_001_GAZ_REFERANS_DEGER
    {
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int ID { get; set; }
        public Nullable<int> GAZ_STOK_ID { get; set; }
        public string REFERANS_JSON { get; set; }
        [StringLength(51)]
        public string GAZ_STOK_ADI { get; set; }
        [StringLength(25)]
        public string GAZ_STOK_KODU { get; set; }
    }
}
