/*
 * Entity Framework entity keyed by convention on ID, with a value supplied rather than generated
 * by the database. URUN_ID and KATEGORI_ID are nullable ints beside the text columns URUN_ADI and
 * KATEGORI_ADI.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;

namespace MELVEREX.Model
{
    public class VW_001_URUN_KATEGORI
    {
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public Int32 ID { get; set; }

        public Int32? URUN_ID { get; set; }

        public Int32? KATEGORI_ID { get; set; }

        [StringLength(51)]
        public String URUN_ADI { get; set; }

        [StringLength(250)]
        public String KATEGORI_ADI { get; set; }

    }
}
