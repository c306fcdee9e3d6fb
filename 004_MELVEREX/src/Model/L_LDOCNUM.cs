/*
 * Entity with a database-generated LOGICALREF key plus short, int and string columns.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class L_LDOCNUM
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int LOGICALREF { get; set; }
        public short EINVOICE { get; set; }
        public int FIRMID { get; set; }
        /// <summary>
        /// LASTASGND and TEMPLATE are strings that stay null until set, while EINVOICE, FIRMID,
        /// MODULENR and TRCODE read 0.
        /// </summary>
        public string LASTASGND { get; set; }
        public short MODULENR { get; set; }
        public string TEMPLATE { get; set; }
        public short TRCODE { get; set; }
    }
}
