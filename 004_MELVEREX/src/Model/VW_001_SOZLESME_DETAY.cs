/*
 * Entity Framework entity keyed by convention on ID, whose value is supplied rather than generated
 * by the database. Besides SOZLESME_ID, it repeats the columns of VW_001_SOZLESME:
 * SOZLESME_BASLIK, CARI_ID, CARI_KOD, CARI_UNVAN, both dates, and the two custom fields under the
 * SOZLESME_ prefix. No navigation property connects the two classes.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;

namespace MELVEREX.Model
{
    public class VW_001_SOZLESME_DETAY
    {
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public Int32 ID { get; set; }

        public Int32? SOZLESME_ID { get; set; }

        public Int32? TUR_ID { get; set; }

        public Int32? KAYNAK_REF { get; set; }

        /// <summary>
        /// MIN_MIKTAR and MAX_MIKTAR are nullable decimals, and this class sets no range rule
        /// between them.
        /// </summary>
        public Decimal? MIN_MIKTAR { get; set; }

        public Decimal? MAX_MIKTAR { get; set; }

        public DateTime? ISLEM_TARIHI { get; set; }

        [StringLength(250)]
        public String OZEL_ALAN1 { get; set; }

        public Int32? OZEL_ALAN_2 { get; set; }

        [StringLength(250)]
        public String SOZLESME_BASLIK { get; set; }

        public Int32? CARI_ID { get; set; }

        [StringLength(17)]
        public String CARI_KOD { get; set; }

        [StringLength(201)]
        public String CARI_UNVAN { get; set; }

        public DateTime? BASLANGIC_TARIHI { get; set; }

        public DateTime? BITIS_TARIHI { get; set; }

        [StringLength(50)]
        public String SOZLESME_OZEL_ALAN1 { get; set; }

        public Int32? SOZLESME_OZEL_ALAN2 { get; set; }

        [StringLength(51)]
        public String URUN_HIZMET_ADI { get; set; }
    }
}
