/*
 * Flat read model with scalar fields under the BASLIK, IRSALIYE and CARI prefixes, plus document
 * numbers, salesperson and depot, with no nested types. ID is the key by naming convention, but it
 * is not generated.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Modeller
{
    public class VW_001_01_DAGITIM_EMRI_DETAY
    {
       
        
        /// <summary>
        /// Setting the option to None stops Entity Framework from treating the int key as an
        /// identity column. The ID value therefore comes from the data source and is not assigned
        /// on insert.
        /// </summary>
        [DatabaseGeneratedAttribute(DatabaseGeneratedOption.None)]
        public int ID { get; set; }
        public Nullable<int> IRSALIYE_ID { get; set; }
        /// <summary>
        /// Entity Framework validates StringLength before SaveChanges, and under code-first it also
        /// sets the column size.
        /// </summary>
        [StringLength(17)]
        public string IRSALIYE_NO { get; set; }
        [StringLength(17)]
        public string FATURA_NO { get; set; }
        /// <summary>
        /// This property has no StringLength, so it has no length limit here. The same property in
        /// VW_001_01_MUSTERI_DAGILIMI is capped at 50.
        /// </summary>
        public string BASLIK_FIS_NO { get; set; }
        public string BASLIK_ACIKLAMA { get; set; }
        public Nullable<DateTime> BASLIK_TARIH { get; set; }
        public Nullable<DateTime> IRSALIYE_TARIHI { get; set; }
        [StringLength(51)]
        public string SATIS_ELEMANI { get; set; }
        public Nullable<short> DEPO_NR { get; set; }
        [StringLength(51)]
        public string DEPO_ADI { get; set; }
        public Nullable<short> DURUM { get; set; }
        public Nullable<int> BASLIK_ID { get; set; }
        public Nullable<int> CARI_ID { get; set; }
        [StringLength(201)]
        public string CARI_ADI { get; set; }
        [StringLength(201)]
        public string CARI_ADRES1 { get; set; }
        [StringLength(201)]
        public string CARI_ADRES2 { get; set; }
        [StringLength(51)]
        public string CARI_ILCE { get; set; }
        [StringLength(21)]
        public string CARI_IL { get; set; }
        [StringLength(51)]
        public string CARI_MAHALLE { get; set; }
        [StringLength(51)]
        public string CARI_TELEFON { get; set; }
    }
}
