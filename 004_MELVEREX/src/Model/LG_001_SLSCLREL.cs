/*
 * Entity with a database-generated key that links a CLIENTREF to a SALESMANREF, together with a
 * line number, a VISITDAY int and a VISITPERIOD string.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class LG_001_SLSCLREL
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int LOGICALREF { get; set; }
        public int CLIENTREF { get; set; }
        public int LINENO_ { get; set; }
        public int ORGLOGICREF { get; set; }
        public int RECSTATUS { get; set; }
        public int SALESMANREF { get; set; }
        public int SITEID { get; set; }
        public int VISITDAY { get; set; }
        public string VISITPERIOD { get; set; }
    }
}
