/*
 * Entity with an int ID key and a mix of required ints, optional ints, an optional date and string
 * columns.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class MMX_CLCARD_VISITOR
    {
        [Key]
        public int ID { get; set; }
        public int CLCARD_ID { get; set; }
        public int CREATOR_SLSMAN_ID { get; set; }
        public string DESCR { get; set; }
        /// <summary>
        /// INC_SLSMAN_ID, OP_DATE, REFERENCE_SOURCE_REF, REFERENCE_TYPE and STATUS may be null,
        /// unlike CLCARD_ID, CREATOR_SLSMAN_ID, TEMP_ID, TRCODE and TYPE, which read 0 when unset.
        /// </summary>
        public int? INC_SLSMAN_ID { get; set; }
        public DateTime? OP_DATE { get; set; }
        public int? REFERENCE_SOURCE_REF { get; set; }
        public int? REFERENCE_TYPE { get; set; }
        /// <summary>
        /// The three SPEC_FIELD columns and DESCR are free strings with no length rule here.
        /// </summary>
        public string SPEC_FIELD1 { get; set; }
        public string SPEC_FIELD2 { get; set; }
        public string SPEC_FIELD3 { get; set; }
        public int? STATUS { get; set; }
        public int TEMP_ID { get; set; }
        public int TRCODE { get; set; }
        public int TYPE { get; set; }
    }
}
