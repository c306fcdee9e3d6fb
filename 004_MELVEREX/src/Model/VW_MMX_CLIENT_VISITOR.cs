/*
 * Maps visit rows keyed by a convention ID with required client, salesman, temp and type ints,
 * plus an optional source reference, status and date.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class VW_MMX_CLIENT_VISITOR
    {
        /// <summary>
        /// Uses a plain [Key], so value generation follows convention rather than being switched
        /// off.
        /// </summary>
        [Key]
        public int ID { get; set; }
        public int CLCARD_ID { get; set; }
        public int INC_SLSMAN_ID { get; set; }
        public DateTime? OP_DATE { get; set; }
        /// <summary>
        /// REFERENCE_SOURCE_REF and STATUS may be null; REFERENCE_TYPE and TYPE may not.
        /// </summary>
        public int? REFERENCE_SOURCE_REF { get; set; }
        public int REFERENCE_TYPE { get; set; }
        public int? STATUS { get; set; }
        public int TEMP_ID { get; set; }
        public int TYPE { get; set; }
    }
}
