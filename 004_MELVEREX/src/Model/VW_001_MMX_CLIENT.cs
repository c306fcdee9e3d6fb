/*
 * Maps client rows with a convention-keyed ID, optional parent and reference ids, device and phone
 * text, username and password strings, and a warehouse reference.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class VW_001_MMX_CLIENT
    {
        [Key]
        public int ID { get; set; }
        public int? AUTH_ID { get; set; }
        public string CLIENT_NAME { get; set; }
        public int? CLIENT_SLSMAN_REF { get; set; }
        public int? CS_REF { get; set; }
        public string CYPHCODE { get; set; }
        public string DEVICE_ID { get; set; }
        /// <summary>
        /// A nullable parent id, so a row with no parent loads as null.
        /// </summary>
        public int? PARENT_ID { get; set; }
        public string SLSMAN_PASSWORD { get; set; }
        public string SLSMAN_USERNAME { get; set; }
        public string TELNUMBER { get; set; }
        /// <summary>
        /// Unlike the nullable int references above, WAREHOUSE_REF is a non-nullable short, so a
        /// null warehouse column makes loading the row fail.
        /// </summary>
        public short WAREHOUSE_REF { get; set; }
    }
}
