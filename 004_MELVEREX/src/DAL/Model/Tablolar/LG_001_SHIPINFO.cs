using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class LG_001_SHIPINFO
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int LOGICALREF { get; set; }
        public int ACTIVE { get; set; }
        public string CODE { get; set; }
        public string COUNTRYCODE { get; set; }
        public string CYPHCODE { get; set; }
        public int DEFAULTFLG { get; set; }
        public int ISPERSCOMP { get; set; }
        public string SPECODE { get; set; }
        public string TCKNO { get; set; }
        public int TEXTINC { get; set; }
    }
}
