/*
 * Read model for a view row; ID is the key by EF6 convention. The remaining columns are nullable
 * ints or strings capped at 51 to 500 characters.
 */
namespace MELVEREX.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;
    
    public partial class ZEN_VW_DOLUM_RAMPA
    {
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int ID { get; set; }
        [StringLength(250)]
        public string RAMPA_ADI { get; set; }
        public Nullable<int> RAMPA_TUP_ADETI { get; set; }
        public Nullable<int> DEPO_NR { get; set; }
        public Nullable<int> SERI_NO_ARTAN { get; set; }
        public Nullable<short> TGK_KONTROLU { get; set; }
        public Nullable<int> FIRMA_NR { get; set; }
        /// <summary>
        /// The ID list is stored as a single string capped at 500 characters and is not split here,
        /// so the whole list must fit within that length.
        /// </summary>
        [StringLength(500)]
        public string DOLDURULAN_GAZ_ID_ARRAY { get; set; }
        [StringLength(250)]
        public string SERI_NO { get; set; }
        [StringLength(51)]
        public string DEPO_ADI { get; set; }
    }
}
