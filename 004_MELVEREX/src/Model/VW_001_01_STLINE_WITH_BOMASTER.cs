/*
 * Flattens stock line values and BOM header fields into one read model with no behavior. The
 * quantity columns are doubles, so they carry binary floating-point rounding rather than exact
 * decimal values.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class VW_001_01_STLINE_WITH_BOMASTER
    {
        /// <summary>
        /// The key is assigned by the code and is never generated by the database.
        /// </summary>
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }
        public double ANABIRIMMIKTAR { get; set; }
        public string BOMCODE { get; set; }
        public string BOMNAME { get; set; }
        public int BOMREF { get; set; }
        public string BOMSPECODE { get; set; }
        public string BOMSPECODE2 { get; set; }
        public string CODE { get; set; }
        public DateTime? DATE_ { get; set; }
        public double MIKTAR { get; set; }
        public string NAME { get; set; }
        public string NAME3 { get; set; }
        public double RECETE_MIKTAR { get; set; }
        public short SOURCEINDEX { get; set; }
        /// <summary>
        /// STOCKREF and BOMREF are non-nullable, so a row with null in either column cannot be
        /// loaded.
        /// </summary>
        public int STOCKREF { get; set; }
        public double UINFO1 { get; set; }
        public double UINFO2 { get; set; }
    }
}
