/*
 * Read model for view rows identified by LOGICALREF alone. CODE and NAME are capped at 25 and 51
 * characters, and UNITSETREF may be NULL.
 */
namespace MELVEREX.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;
    
    public partial class ZEN_VW_001_FIYATI_OLMAYAN_GAZ_CINSLERI
    {
        [Key]
        public int LOGICALREF { get; set; }
        [StringLength(25)]
        public string CODE { get; set; }
        [StringLength(51)]
        public string NAME { get; set; }
        public Nullable<int> UNITSETREF { get; set; }
    }
}
