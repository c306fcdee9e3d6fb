/*
 * Entity Framework entity whose rows are identified by KULLANICI_ID and GEOPOS_ID together, in
 * that column order. The database generates neither, so one KULLANICI_ID can appear in many rows.
 * Each row holds nullable double readings such as ENLEM, BOYLAM and RAKIM beside text columns such
 * as CARI_UNVAN and KONUM_TUR_ADI.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;

namespace MELVEREX.Model
{
    public class VW_CLIENT_GEPOS
    {
        [Key, Column(Order = 0), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public Int32 KULLANICI_ID { get; set; }

        [StringLength(51)]
        public String KULLANICI_BILGISI { get; set; }

        [StringLength(50)]
        public String CLI_RENK { get; set; }

        /// <summary>
        /// Rows that share both key parts resolve to one tracked object.
        /// </summary>
        [Key, Column(Order = 1), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public Int32 GEOPOS_ID { get; set; }

        public Double? ENLEM { get; set; }

        public Double? BOYLAM { get; set; }

        public Double? RAKIM { get; set; }

        public Double? DOGRULUK { get; set; }

        public Double? RAKIM_DOGRULUK { get; set; }

        public Double? HIZ { get; set; }

        public DateTime? ISLEM_TARIHI { get; set; }

        public Double? BASLIK { get; set; }

        public Int32? KONUM_TURU { get; set; }

        /// <summary>
        /// ZAMAN_DAMGASI is a nullable double, kept separate from the nullable DateTime
        /// ISLEM_TARIHI.
        /// </summary>
        public Double? ZAMAN_DAMGASI { get; set; }

        public Int32? LOC_KAYNAK_REF { get; set; }

        [StringLength(201)]
        public String CARI_UNVAN { get; set; }

        [StringLength(51)]
        public String CARI_TEL { get; set; }

        [StringLength(201)]
        public String CARI_ADRES1 { get; set; }

        [StringLength(201)]
        public String CARI_ADRES2 { get; set; }

        [StringLength(250)]
        public String KONUM_TUR_ADI { get; set; }

        [StringLength(50)]
        public String KONUM_TUR_CSS_CLASS { get; set; }
    }
}
