/*
 * Entity Framework entity that puts item, unit and price columns in one row, identified by
 * ITEM_LOGICALREF and PRICE_LOGICALREF together, in that column order. Because the key spans both
 * references, one item can appear in several rows, each tracked separately. The database generates
 * neither key part. Price numbers, flags and dates are nullable, so a row may carry no value for
 * them.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;

namespace MELVEREX.Model
{
    public class VW_001_PRCLIST
    {
        [Key, Column(Order = 0), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public Int32 ITEM_LOGICALREF { get; set; }

        [StringLength(25)]
        public String ITEM_CODE { get; set; }

        [StringLength(51)]
        public String ITEM_NAME { get; set; }

        [StringLength(25)]
        public String ITEM_STGRPCODE { get; set; }

        [StringLength(11)]
        public String ITEM_SPECODE { get; set; }

        [StringLength(11)]
        public String ITEM_SPECODE2 { get; set; }

        [StringLength(11)]
        public String ITEM_SPECODE3 { get; set; }

        [StringLength(11)]
        public String ITEM_SPECODE4 { get; set; }

        [StringLength(11)]
        public String ITEM_SPECODE5 { get; set; }

        [StringLength(11)]
        public String ITEM_CYPHCODE { get; set; }

        [StringLength(11)]
        public String UNIT_CODE { get; set; }

        [StringLength(51)]
        public String UNIT_NAME { get; set; }

        public double? PREV_PRICE { get; set; }

        /// <summary>
        /// Second key part. Together with ITEM_LOGICALREF it must be unique per row, or EF resolves
        /// rows with the same pair to one object.
        /// </summary>
        [Key, Column(Order = 1), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public Int32 PRICE_LOGICALREF { get; set; }

        public Int16? PRICE_PTYPE { get; set; }

        public Double? PRICE_PRICE { get; set; }

        public Double? PRICE_PRICEX { get; set; }

        public Int16? PRICE_INCVAT { get; set; }

        /// <summary>
        /// PRICE_BEGDATE, PRICE_ENDDATE and PRICE_ENDDATEX are nullable, so any range check on them
        /// has to treat null as missing.
        /// </summary>
        public DateTime? PRICE_BEGDATE { get; set; }

        public DateTime? PRICE_ENDDATE { get; set; }

        public DateTime? PRICE_ENDDATEX { get; set; }

        [StringLength(51)]
        public String PRICE_DEFITINION_ { get; set; }

        [StringLength(81)]
        public String PRICE_CONDITION { get; set; }

        [StringLength(51)]
        public String PRICE_VARIANTCODE { get; set; }

        [StringLength(11)]
        public String PRICE_CYPHCODE { get; set; }

        [StringLength(11)]
        public String PRICE_CLCYPHCODE { get; set; }

        [StringLength(11)]
        public String PRICE_CLSPECODE { get; set; }

        [StringLength(17)]
        public String PRICE_CLIENTCODE { get; set; }

        public Int16? PRICE_ACTIVE { get; set; }

        public Int16? PRICE_ACTIVEX { get; set; }

    }
}
