/*
 * Entity Framework entity keyed by PK_ID, SATIS_ELEMEAN_KODU and SATIS_ELEMAN_ADI in that column
 * order. A row is identified only by all three together, and rows repeating them map to one
 * tracked object.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;

namespace MELVEREX.Model
{
    public class VW_001_RPR_GUNSONU
    {
        [Key, Column(Order = 0), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public Int64 PK_ID { get; set; }

        public DateTime? HAREKET_TARIHI { get; set; }

        [StringLength(31)]
        public String ISLEM_TIPI { get; set; }

        public Double? ISLEM_TUTARI { get; set; }

        public Int32? SATIS_ELEMAN_ID { get; set; }

        [StringLength(25), Key, Column(Order = 1)]
        public String SATIS_ELEMEAN_KODU { get; set; }
        [StringLength(51), Key, Column(Order = 2)]
        public String SATIS_ELEMAN_ADI { get; set; }
    }
}
