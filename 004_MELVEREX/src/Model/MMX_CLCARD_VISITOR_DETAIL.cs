/*
 * Entity with an int ID key, a required CLCARD_VISITOR_ID int and a nullable STATUS.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class MMX_CLCARD_VISITOR_DETAIL
    {
        [Key]
        public int ID { get; set; }
        public int CLCARD_VISITOR_ID { get; set; }
        public int? STATUS { get; set; }
    }
}
