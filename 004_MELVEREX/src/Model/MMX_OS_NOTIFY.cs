/*
 * Entity keyed by ID holding a JSON_DATA string and a nullable OP_DATE; the class keeps the JSON
 * unparsed.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class MMX_OS_NOTIFY
    {
        [Key]
        public int ID { get; set; }
        public string JSON_DATA { get; set; }
        public DateTime? OP_DATE { get; set; }
    }
}
