/*
 * Entity keyed by ID that holds SIRA as a string, so any ordering by it is textual: "10" sorts
 * before "9".
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class MMX_EXCOLUMNS
    {
        [Key]
        public int ID { get; set; }
        public string SIRA { get; set; }
    }
}
