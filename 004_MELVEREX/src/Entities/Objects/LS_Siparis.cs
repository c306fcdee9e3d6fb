/*
 * Extends LG_001_01_ORFICHE with extra header fields, mostly strings that default to empty and
 * nullable shorts.
 */
using MELVEREX.Model;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Entities.Objects
{
    /// <summary>
    /// NotMapped makes Entity Framework leave this subclass out of its model.
    /// </summary>
    [NotMapped]
    public class LS_Siparis : LG_001_01_ORFICHE
    {
        public int PK_ID { get; set; }

        public int M_TYPE { get; set; }

        /// <summary>
        /// StringLength caps the value at 11 characters only when annotation validation runs, and
        /// the empty default passes it.
        /// </summary>
        [StringLength(11)]
        public string CYPHCODE { get; set; } = "";

        public string PROJECTCODE { get; set; } = "";

        public int? ENT_CLCARD_ID { get; set; }

        public string TORBA_CARI_JSON { get; set; } = "";

        public string DRIVERS_JSON { get; set; } = "";

        public string EINVOICEID { get; set; }

        public short? ACCEPTEINV { get; set; }

        public short? PROFILEID { get; set; }

        public short? EINVOICETYP { get; set; }

        public short? SENDMOD { get; set; }

        public short? INSTEADOFDESP { get; set; }

        /// <summary>
        /// Starts at 1 rather than null, as VELVETRA_FIS_TURU does, while EINVOICEID and
        /// CLIENT_CODE start null.
        /// </summary>
        public int? CAPIBLOCK_CREATEDBY { get; set; } = 1;

        public string SPEC_FIELD3 { get; set; } = "";

        public string FICHENO_IRS { get; set; } = "";

        public string CLIENT_CODE { get; set; }

        public int VELVETRA_FIS_TURU { get; set; } = 1;

    }
}
