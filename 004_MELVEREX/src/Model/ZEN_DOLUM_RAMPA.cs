/*
 * Maps rows with a name, a serial text, an increasing serial counter, optional warehouse, firm and
 * count values, and a control flag.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class ZEN_DOLUM_RAMPA
    {
        [Key]
        public int ID { get; set; }
        public int? DEPO_NR { get; set; }
        /// <summary>
        /// Holds an array of ids as one string; nothing in this class parses it.
        /// </summary>
        public string DOLDURULAN_GAZ_ID_ARRAY { get; set; }
        public int? FIRMA_NR { get; set; }
        public string RAMPA_ADI { get; set; }
        public int? RAMPA_TUP_ADETI { get; set; }
        public string SERI_NO { get; set; }
        /// <summary>
        /// SERI_NO_ARTAN is a required int, kept apart from the SERI_NO text.
        /// </summary>
        public int SERI_NO_ARTAN { get; set; }
        public short? TGK_KONTROLU { get; set; }
    }
}
