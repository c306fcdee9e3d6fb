/*
 * Entity keyed by ID with three nullable columns; IMAGE_TYPE is byte?, which limits it to 0
 * through 255 or null.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class MMX_IMAGE
    {
        [Key]
        public int ID { get; set; }
        public bool? DEFAULT_IMAGE { get; set; }
        public byte? IMAGE_TYPE { get; set; }
        public int? SOURCE_REF { get; set; }
    }
}
