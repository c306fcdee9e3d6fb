/*
 * Record keyed by a database-assigned LOGICALREF that carries int status and reference fields, a
 * creation and modification stamp split across several properties, a string GUID and ten string
 * VARIABLEDEFS slots.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class LG_001_BOMASTER
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int LOGICALREF { get; set; }
        public int ACTIVE { get; set; }
        public int APPROVED { get; set; }
        /// <summary>
        /// The creation time is kept in pieces, this nullable date plus the short CREATEDHOUR,
        /// CREATEDMIN and CREATEDSEC fields, so a caller must combine them itself.
        /// </summary>
        public DateTime? CAPIBLOCK_CREADEDDATE { get; set; }
        public int CAPIBLOCK_CREATEDBY { get; set; }
        public short CAPIBLOCK_CREATEDHOUR { get; set; }
        public short CAPIBLOCK_CREATEDMIN { get; set; }
        public short CAPIBLOCK_CREATEDSEC { get; set; }
        /// <summary>
        /// The modified-stamp time parts are int while the created ones are short, so copying a
        /// modified value into a created field needs an explicit cast.
        /// </summary>
        public int CAPIBLOCK_MODIFIEDBY { get; set; }
        public int CAPIBLOCK_MODIFIEDHOUR { get; set; }
        public int CAPIBLOCK_MODIFIEDMIN { get; set; }
        public int CAPIBLOCK_MODIFIEDSEC { get; set; }
        public int DEMONTAJ { get; set; }
        /// <summary>
        /// GUID is held as a plain string, so this type enforces no particular format on it.
        /// </summary>
        public string GUID { get; set; }
        public int MAINPRODREF { get; set; }
        public int ORGLOGICREF { get; set; }
        public int PRINTCNT { get; set; }
        public int PRODUCTLINEREF { get; set; }
        public int RECSTATUS { get; set; }
        public int ROUTINGREF { get; set; }
        public int SITEID { get; set; }
        public int TEXTINC { get; set; }
        public int VALIDREVREF { get; set; }
        /// <summary>
        /// The ten VARIABLEDEFS strings are declared in text order, so VARIABLEDEFS10 comes right
        /// after VARIABLEDEFS1.
        /// </summary>
        public string VARIABLEDEFS1 { get; set; }
        public string VARIABLEDEFS10 { get; set; }
        public string VARIABLEDEFS2 { get; set; }
        public string VARIABLEDEFS3 { get; set; }
        public string VARIABLEDEFS4 { get; set; }
        public string VARIABLEDEFS5 { get; set; }
        public string VARIABLEDEFS6 { get; set; }
        public string VARIABLEDEFS7 { get; set; }
        public string VARIABLEDEFS8 { get; set; }
        public string VARIABLEDEFS9 { get; set; }
        public int WFSTATUS { get; set; }
    }
}
