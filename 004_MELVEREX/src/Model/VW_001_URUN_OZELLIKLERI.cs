/*
 * Entity Framework entity keyed by LOGICALREF, whose value is supplied rather than generated by
 * the database. ITEMREF, CHARCODEREF and CHARVALREF are nullable ints with no navigation
 * properties, and the string columns carry codes and names as text beside them.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;

namespace MELVEREX.Model
{
    public class VW_001_URUN_OZELLIKLERI
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public Int32 LOGICALREF { get; set; }

        public Int32? ITEMREF { get; set; }

        public Int32? CHARCODEREF { get; set; }

        public Int32? CHARVALREF { get; set; }

        /// <summary>
        /// LINENR is a nullable short, so a row may have no LINENR value.
        /// </summary>
        public Int16? LINENR { get; set; }

        [StringLength(51)]
        public String STOK_ADI { get; set; }

        [StringLength(51)]
        public String OZELLIK_ADI { get; set; }

        [StringLength(25)]
        public String OZELLIK_CODE { get; set; }

        [StringLength(25)]
        public String OZELLIK_DETAY_KOD { get; set; }

        [StringLength(51)]
        public String OZELLIK_DETAY_ADI { get; set; }

    }
}
