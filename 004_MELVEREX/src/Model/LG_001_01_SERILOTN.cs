/*
 * Maps a row with a database-generated key, the string fields CODE, GROUPLOTNO and ORGLOGOID,
 * integer references and state fields, and a CAPIBLOCK_ group; CAPIBLOCK_CREADEDDATE is its only
 * nullable field.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class LG_001_01_SERILOTN
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int LOGICALREF { get; set; }
        public DateTime? CAPIBLOCK_CREADEDDATE { get; set; }
        public int CAPIBLOCK_CREATEDBY { get; set; }
        /// <summary>
        /// The created hour, minute and second are short, while the MODIFIED counterparts below are
        /// int, so code that copies between the two groups must cast.
        /// </summary>
        public short CAPIBLOCK_CREATEDHOUR { get; set; }
        public short CAPIBLOCK_CREATEDMIN { get; set; }
        public short CAPIBLOCK_CREATEDSEC { get; set; }
        public int CAPIBLOCK_MODIFIEDBY { get; set; }
        public int CAPIBLOCK_MODIFIEDHOUR { get; set; }
        public int CAPIBLOCK_MODIFIEDMIN { get; set; }
        public int CAPIBLOCK_MODIFIEDSEC { get; set; }
        public string CODE { get; set; }
        public string GROUPLOTNO { get; set; }
        public int ITEMREF { get; set; }
        public int ORGLOGICREF { get; set; }
        public string ORGLOGOID { get; set; }
        public int RECSTATUS { get; set; }
        public int SITEID { get; set; }
        public int STATE { get; set; }
        public int VARIANTREF { get; set; }
        public int WFSTATUS { get; set; }
    }
}
