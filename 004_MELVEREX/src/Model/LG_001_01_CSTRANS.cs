/*
 * Keyed row of integer reference and flag fields plus a nullable date, with LOGICALREF assigned by
 * the database. Every ...REF property is a plain int with no navigation property or ForeignKey
 * attribute.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class LG_001_01_CSTRANS
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int LOGICALREF { get; set; }
        public int ACCOUNTED { get; set; }
        public int ACCREF { get; set; }
        public int AFFECTCOLLATRL { get; set; }
        public short AFFECTRISK { get; set; }
        public int CANCELLED { get; set; }
        public int CARDMD { get; set; }
        public int CARDREF { get; set; }
        public int CLACCREF { get; set; }
        public int CLCOSTREF { get; set; }
        public int COSTREF { get; set; }
        public int CRSACCREF { get; set; }
        public int CRSCOSTREF { get; set; }
        public int CSREF { get; set; }
        public DateTime? DATE_ { get; set; }
        public int DEVIR { get; set; }
        public int FROMBANK { get; set; }
        public int FROMCASH { get; set; }
        public string GUID { get; set; }
        /// <summary>
        /// LINEEXCTYP is the only nullable numeric property here. LINENO_ is a plain int, so
        /// ordering by LINENO_ places lines that were never numbered at 0.
        /// </summary>
        public short? LINEEXCTYP { get; set; }
        public int LINENO_ { get; set; }
        public int OPSTAT { get; set; }
        public int ORGLOGICREF { get; set; }
        public string ORGLOGOID { get; set; }
        public int PROVLNACCREF { get; set; }
        public int PROVLNCOSTREF { get; set; }
        public int RECSTATUS { get; set; }
        public int ROLLREF { get; set; }
        public int SITEID { get; set; }
        public int STATNO { get; set; }
        public int STATUS { get; set; }
        public short TRCODE { get; set; }
        /// <summary>
        /// USEGIRORATE is the only double in this class, so every other numeric field holds whole
        /// values only.
        /// </summary>
        public double USEGIRORATE { get; set; }
        public int USERAISEDVAL { get; set; }
    }
}
