/*
 * Records a counted AMOUNT for a STOCKREF in a WAREHOUSEREF, with count and fiche dates, a
 * FICHEREF, client id, note and VARIANTREF.
 */
namespace MELVEREX.Model
{
    using System;
    
    public class MMX_001_SAYIM
    {
        public MMX_001_SAYIM()
        {
        }
    
        public int ID { get; set; }
        public Nullable<int> STOCKREF { get; set; }
        /// <summary>
        /// AMOUNT is a nullable decimal, while MIKTAR in MMX_001_01_SAYIM_SERILOT is a double.
        /// </summary>
        public Nullable<decimal> AMOUNT { get; set; }
        public Nullable<int> WAREHOUSEREF { get; set; }
        public Nullable<System.DateTime> DATE { get; set; }
        public Nullable<int> FICHEREF { get; set; }
        public Nullable<System.DateTime> FICHE_DATE { get; set; }
        public Nullable<int> CLIENT_ID { get; set; }
        public string ACIKLAMA { get; set; }
        /// <summary>
        /// IS_SYNC is a nullable bool here, not the short or int used by other models.
        /// </summary>
        public Nullable<bool> IS_SYNC { get; set; }
        public Nullable<int> VARIANTREF { get; set; }
    }
}
