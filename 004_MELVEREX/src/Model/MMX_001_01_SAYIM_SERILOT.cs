/*
 * Holds one SERI_LOT_CODE row with a MIKTAR quantity, a date and nullable ids for warehouse
 * number, client, product and variant.
 */
namespace MELVEREX.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    
    public class MMX_001_01_SAYIM_SERILOT
    {
        public MMX_001_01_SAYIM_SERILOT()
        {
        }
    
        public int ID { get; set; }
        /// <summary>
        /// The code is capped at 150 characters, and a null code passes validation.
        /// </summary>
        [StringLength(150)]
        public string SERI_LOT_CODE { get; set; }
        public Nullable<System.DateTime> TARIH { get; set; }
        public Nullable<short> AMBAR_NO { get; set; }
        public Nullable<int> CLIENT_ID { get; set; }
        /// <summary>
        /// MIKTAR is a nullable double, while AMOUNT in MMX_001_SAYIM is decimal.
        /// </summary>
        public Nullable<double> MIKTAR { get; set; }
        public Nullable<int> URUN_ID { get; set; }
        public Nullable<int> VARYANT_ID { get; set; }
        /// <summary>
        /// Two independent nullable shorts; nothing here ties SANAL_SERI_LOT_SLTYPE to
        /// SANAL_SERI_LOT.
        /// </summary>
        public Nullable<short> SANAL_SERI_LOT { get; set; }
        public Nullable<short> SANAL_SERI_LOT_SLTYPE { get; set; }
    }
}
