/*
 * Entity with a database-generated LOGICALREF key plus CURCODE, CURTYPE and FIRMNR columns.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class L_CURRENCYLIST
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int LOGICALREF { get; set; }
        /// <summary>
        /// CURCODE is null until set, while CURTYPE and FIRMNR are non-nullable shorts that read 0.
        /// </summary>
        public string CURCODE { get; set; }
        public short CURTYPE { get; set; }
        public short FIRMNR { get; set; }
    }
}
