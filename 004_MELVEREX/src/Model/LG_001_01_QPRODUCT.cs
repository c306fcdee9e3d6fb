/*
 * Maps a header row with a database-generated key and flat numeric, string and nullable fields,
 * with no methods or navigation properties. ITEMREF, UOMREF, USETREF, AMOUNT, LOSTFACTOR, DATE_
 * and the UINFO fields may be null, and every other value field reads as zero when unset.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class LG_001_01_QPRODUCT
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int LOGICALREF { get; set; }
        public double? AMOUNT { get; set; }
        public int APPROVE { get; set; }
        public int CALCOPTION { get; set; }
        /// <summary>
        /// Only the date member of the CAPIBLOCK_ group is a DateTime; hour, minute and second sit
        /// in separate int fields, so a full time must be built from them by hand, and the MODIFIED
        /// half has no date field at all.
        /// </summary>
        public DateTime? CAPIBLOCK_CREADEDDATE { get; set; }
        public int CAPIBLOCK_CREATEDBY { get; set; }
        public int CAPIBLOCK_CREATEDHOUR { get; set; }
        public int CAPIBLOCK_CREATEDMIN { get; set; }
        public int CAPIBLOCK_CREATEDSEC { get; set; }
        public int CAPIBLOCK_MODIFIEDBY { get; set; }
        public int CAPIBLOCK_MODIFIEDHOUR { get; set; }
        public int CAPIBLOCK_MODIFIEDMIN { get; set; }
        public int CAPIBLOCK_MODIFIEDSEC { get; set; }
        public string CYPHCODE { get; set; }
        public DateTime? DATE_ { get; set; }
        public int DEPARTMENT { get; set; }
        public string FICHENO { get; set; }
        public int FTIME { get; set; }
        public string GUID { get; set; }
        public int? ITEMREF { get; set; }
        public double? LOSTFACTOR { get; set; }
        public int ORDERREF { get; set; }
        public int ORGLOGICREF { get; set; }
        public int PRINTCNT { get; set; }
        /// <summary>
        /// PRODTYPE is a short, which limits it to -32768 to 32767.
        /// </summary>
        public short PRODTYPE { get; set; }
        public int PROJECTREF { get; set; }
        public int RECSTATUS { get; set; }
        public int SITEID { get; set; }
        public int SOURCEINDEX { get; set; }
        public string SPECODE { get; set; }
        /// <summary>
        /// UINFO1 to UINFO8 are separate nullable doubles, so each one can be null independently of
        /// the others.
        /// </summary>
        public double? UINFO1 { get; set; }
        public double? UINFO2 { get; set; }
        public double? UINFO3 { get; set; }
        public double? UINFO4 { get; set; }
        public double? UINFO5 { get; set; }
        public double? UINFO6 { get; set; }
        public double? UINFO7 { get; set; }
        public double? UINFO8 { get; set; }
        public int? UOMREF { get; set; }
        public int? USETREF { get; set; }
        public int WFSTATUS { get; set; }
    }
}
