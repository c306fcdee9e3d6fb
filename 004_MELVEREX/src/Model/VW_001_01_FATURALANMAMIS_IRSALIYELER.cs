/*
 * Entity Framework entity keyed by LOGICALREF alone, with DatabaseGenerated None. EF therefore
 * sends the key value it is given rather than expecting the database to create one on insert.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;

namespace MELVEREX.Model
{
    public class VW_001_01_FATURALANMAMIS_IRSALIYELER
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public Int32 LOGICALREF { get; set; }

        public Int32? CLIENTREF { get; set; }

        /// <summary>
        /// DATE_ and the value columns below are nullable, so readers must handle missing values.
        /// </summary>
        public DateTime? DATE_ { get; set; }

        [StringLength(17)]
        public String FICHENO { get; set; }

        [StringLength(11)]
        public String SPECODE { get; set; }

        public Double? NETTOTAL { get; set; }

        [StringLength(51)]
        public String GENEXP1 { get; set; }

        [StringLength(201)]
        public String CARI_UNVAN { get; set; }

        [StringLength(17)]
        public String CARI_KODU { get; set; }
    }
}
