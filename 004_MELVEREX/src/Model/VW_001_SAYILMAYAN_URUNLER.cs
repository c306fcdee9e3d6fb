/*
 * Entity Framework entity keyed by ROW_ID alone. ROW_ID is a single int key without a
 * DatabaseGenerated setting, so EF treats it as generated by the database on insert.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;

namespace MELVEREX.Model
{
    public class VW_001_SAYILMAYAN_URUNLER
    {
        [Key]
        public Int32 ROW_ID { get; set; }

        public Int32 LOGICALREF { get; set; }

        [StringLength(25)]
        public String CODE { get; set; }

        [StringLength(51)]
        public String NAME { get; set; }

        /// <summary>
        /// Column(Order) on AMOUNT, DATE, FICHE_DATE and ACTIVE only sets column position; it does
        /// not add these properties to the key.
        /// </summary>
        [Column(Order = 0)]
        public Decimal AMOUNT { get; set; }

        public Double? ONHAND { get; set; }

        [Column(Order = 1)]
        public DateTime DATE { get; set; }

        [Column(Order = 2)]
        public DateTime FICHE_DATE { get; set; }

        [StringLength(51)]
        public String WAREHOUSE_NAME { get; set; }

        public Int16? WAREHOUSE_NR { get; set; }

        [Column(Order = 3), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public Int16 ACTIVE { get; set; }
    }
}
