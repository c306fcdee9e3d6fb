/*
 * Entity Framework entity keyed by LOGICALREF, which is supplied rather than generated by the
 * database. SALESMANREF, CLIENTREF and SHIPREF are plain nullable ints with no navigation
 * properties, and CARI_UNVAN and SALESMAN_DEF carry text beside them.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;

namespace MELVEREX.Model
{
    public class VW_001_SLSCLREL
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public Int32 LOGICALREF { get; set; }

        public Int32? SALESMANREF { get; set; }

        public Int16? LINENO_ { get; set; }

        public Int32? CLIENTREF { get; set; }

        public DateTime? BEGDATE { get; set; }

        /// <summary>
        /// VISITDAY is a nullable short, while VISITPERIOD is text of up to 51 characters.
        /// </summary>
        public Int16? VISITDAY { get; set; }

        [StringLength(51)]
        public String VISITPERIOD { get; set; }

        public Int16? SITEID { get; set; }

        public Int16? RECSTATUS { get; set; }

        public Int32? ORGLOGICREF { get; set; }

        public Int32? SHIPREF { get; set; }

        public Int16? CLLINENO_ { get; set; }

        [StringLength(201)]
        public String CARI_UNVAN { get; set; }

        [StringLength(51)]
        public String SALESMAN_DEF { get; set; }

    }
}
