/*
 * Plain entity with scalar columns only. ARAC_ID, ROTA_ID and SATICI_ID are nullable ints without
 * navigation properties, so the model enforces no link behind them. StringLength caps FIS_NO and
 * OZEL_KOD at 50 characters.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Modeller
{
    public class MMX_001_01_DAGITIM_EMRI
    {
        /// <summary>
        /// Under Entity Framework convention, an int named ID becomes the key and is generated by
        /// the database.
        /// </summary>
        public int ID { get; set; }
        [StringLength(50)]
        public string FIS_NO { get; set; }
        public string ACIKLAMA { get; set; }
        public Nullable<DateTime> TARIH { get; set; }
        [StringLength(50)]
        public string OZEL_KOD { get; set; }
        public Nullable<int> ARAC_ID { get; set; }
        public Nullable<int> ROTA_ID { get; set; }
        public Nullable<short> AMBAR { get; set; }
        public Nullable<int> SATICI_ID { get; set; }
        public Nullable<short> DURUM { get; set; }
    }
}
