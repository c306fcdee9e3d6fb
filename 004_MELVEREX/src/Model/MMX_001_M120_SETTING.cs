/*
 * Stores settings as one unbounded AYAR_JSON string plus three spare typed columns. It has the
 * same shape as MMX_001_SETTING but is a separate class.
 */
namespace MELVEREX.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    
    public class MMX_001_M120_SETTING
    {
        public MMX_001_M120_SETTING()
        {
        }
    
        public int ID { get; set; }
        /// <summary>
        /// JSON text that is neither parsed nor validated here.
        /// </summary>
        public string AYAR_JSON { get; set; }
        [StringLength(50)]
        public string OZEL_ALAN1 { get; set; }
        public Nullable<bool> OZEL_ALAN2 { get; set; }
        public Nullable<decimal> OZEL_ALAN3 { get; set; }
    }
}
