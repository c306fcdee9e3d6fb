/*
 * Read model for a view row with no [Key] attribute, so EF6's naming convention takes ID as the
 * key. All other columns are nullable values or strings, and several strings are capped at 250 or
 * 500 characters. TEST_SONUC_JSON has no length cap and is not parsed here.
 */
namespace MELVEREX.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;
    
    public partial class ZEN_VW_001_GAZ_LAB_ANALIZ
    {
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int ID { get; set; }
        public Nullable<int> GAZ_STOK_ID { get; set; }
        /// <summary>
        /// Unbounded string; nothing in this class reads or checks its JSON structure.
        /// </summary>
        public string TEST_SONUC_JSON { get; set; }
        public Nullable<int> DOLUM_ISLEM_ID { get; set; }
        public Nullable<int> TUP_KIMLIK_KART_ID { get; set; }
        public Nullable<System.DateTime> ISLEM_TARIHI { get; set; }
        public Nullable<short> ISLEM_SONUCU { get; set; }
        public Nullable<int> DEPO_NR { get; set; }
        /// <summary>
        /// Subtracting the two DateTime? values gives a TimeSpan?, so 10:00 to 10:45 yields 45
        /// minutes, and a null on either side yields null.
        /// </summary>
        public Nullable<System.DateTime> DOLUM_BASLANGIC { get; set; }
        public Nullable<System.DateTime> DOLUM_BITIS { get; set; }
        public Nullable<int> FIRMA_NR { get; set; }
        [StringLength(250)]
        public string DOLUM_PARTI_NO { get; set; }
        public Nullable<int> RAMPA_ID { get; set; }
        [StringLength(250)]
        public string DOLUM_SERI_NO { get; set; }
        public Nullable<int> SERI_NO_ARTAN { get; set; }
        /// <summary>
        /// A nullable int; null here is not the same as a count of 0.
        /// </summary>
        public Nullable<int> RAMPA_TUP_ADETI { get; set; }
        [StringLength(250)]
        public string RAMPA_SERI_NO { get; set; }
        public Nullable<short> TGK_KONTROLU { get; set; }
        [StringLength(250)]
        public string RAMPA_ADI { get; set; }
        [StringLength(500)]
        public string TUP_BARKOD { get; set; }
        public Nullable<System.DateTime> SON_TEST_TARIHI { get; set; }
        public Nullable<System.DateTime> GELECEK_TEST_TARIHI { get; set; }
        public Nullable<System.DateTime> URETIM_TARIHI { get; set; }
        [StringLength(51)]
        public string TUP_CINSI { get; set; }
    }
}
