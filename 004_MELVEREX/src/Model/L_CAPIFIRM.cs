/*
 * Entity with a database-generated LOGICALREF key plus int, short and string columns, each mapped
 * by its property name.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class L_CAPIFIRM
    {
        /// <summary>
        /// The database assigns this key on insert, so a new object needs no value here.
        /// </summary>
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int LOGICALREF { get; set; }
        /// <summary>
        /// The int and short columns are non-nullable and read 0 when unset, while LOCALCTYP and
        /// TITLE stay null.
        /// </summary>
        public int ACCEPTEINV { get; set; }
        public string LOCALCTYP { get; set; }
        public int MAJVERSNR { get; set; }
        public int MINVERSNR { get; set; }
        public short NR { get; set; }
        public short PERNR { get; set; }
        public string TITLE { get; set; }
        public int USEEARCHIVE { get; set; }
    }
}
