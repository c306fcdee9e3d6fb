/*
 * Entity Framework entity with no Key attribute, so ID becomes the key by EF's naming convention.
 * DatabaseGenerated None stops that int key from being treated as an identity column, so its value
 * must be supplied.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;

namespace MELVEREX.Model
{
    public class VW_001_SOZLESME
    {
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public Int32 ID { get; set; }

        [StringLength(250)]
        public String SOZLESME_BASLIK { get; set; }

        /// <summary>
        /// CARI_ID is only a nullable int; no navigation property links it to another entity.
        /// </summary>
        public Int32? CARI_ID { get; set; }

        public DateTime? OLUSTURULMA_TARIHI { get; set; }

        public DateTime? BASLANGIC_TARIHI { get; set; }

        public DateTime? BITIS_TARIHI { get; set; }

        [StringLength(50)]
        public String OZEL_ALAN1 { get; set; }

        public Int32? OZEL_ALAN2 { get; set; }

        [StringLength(201)]
        public String CARI_UNVAN { get; set; }

        [StringLength(51)]
        public String CARI_TEL { get; set; }

        [StringLength(17)]
        public String CARI_KOD { get; set; }

    }
}
