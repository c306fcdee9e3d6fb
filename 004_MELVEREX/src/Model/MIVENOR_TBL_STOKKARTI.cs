/*
 * Holds one row with an integer ID, a KODU of up to 50 characters and an ADI of up to 250.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public class MIVENOR_TBL_STOKKARTI
    {
        public Int32 ID { get; set; }
        [StringLength(50)]
        public string KODU { get; set; }
        [StringLength(250)]
        public string ADI { get; set; }
        
    }
}
