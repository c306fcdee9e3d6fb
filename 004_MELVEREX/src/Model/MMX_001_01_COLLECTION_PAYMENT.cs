/*
 * Represents one collection or payment record as plain auto-properties, keyed by ID and tied to
 * other records through nullable int references. A new instance starts with STATUS 1. Two JSON
 * text columns carry structured extra data that is not parsed here, and two [NotMapped] properties
 * hold values that are never stored.
 */
namespace MELVEREX.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    public class MMX_001_01_COLLECTION_PAYMENT
    {
        public MMX_001_01_COLLECTION_PAYMENT()
        {
        }
    
        public int ID { get; set; }
        public Nullable<int> PK_ID { get; set; }
        public Nullable<int> CP_TYPE { get; set; }
        [StringLength(50)]
        public string FICHE_NO { get; set; }
        public Nullable<int> CLCARD_ID { get; set; }
        public Nullable<int> CSCARD_ID { get; set; }
        public Nullable<double> TOTAL { get; set; }
        /// <summary>
        /// The initializer runs on every construction, so a new record has STATUS 1 unless it is
        /// set otherwise; when a mapper loads a row, it assigns the stored value instead.
        /// </summary>
        public Nullable<int> STATUS { get; set; } = 1;
        public Nullable<int> M_TYPE { get; set; }
        [StringLength(250)]
        public string TITLE { get; set; }
        [StringLength(500)]
        public string DESCR { get; set; }
        public Nullable<int> BANKACC_REF { get; set; }
        public Nullable<int> BANK_REF { get; set; }
        public Nullable<System.DateTime> EXPIRY_DATE { get; set; }
        public Nullable<int> SALESMAN_REF { get; set; }
        [StringLength(250)]
        public string INVOICE_FICHE_NO { get; set; }
        public Nullable<int> BRANCH { get; set; }
        public Nullable<int> DEPARTMENT { get; set; }
        /// <summary>
        /// Unbounded strings holding JSON text; nothing here validates or parses them.
        /// </summary>
        public string CEK_SENET_BILGISI_JSON { get; set; }
        public string EK_BILGI_JSON { get; set; }
        public Nullable<int> IS_SYNC { get; set; }
        /// <summary>
        /// Unlike the other user references, this is a non-nullable int, so it is 0 when never
        /// assigned.
        /// </summary>
        public int CAPIBLOCK_CREATEDBY { get; set; }
        public Nullable<System.DateTime> CREATED_DATE { get; set; }
        public Nullable<System.DateTime> LAST_MODIFIED_DATE { get; set; }
        public Nullable<int> CREATED_USER { get; set; }
        public Nullable<int> MODIFIED_USER { get; set; }
    
        [StringLength(250)]
        public string SPEC_FIELD1 { get; set; }
        [StringLength(250)]
        public string SPEC_FIELD2 { get; set; }
        [StringLength(250)]
        public string SPEC_FIELD3 { get; set; }
    
        /// <summary>
        /// [NotMapped] keeps PARENT_ID and VIRMAN_CARI_ID out of the table mapping, so their values
        /// live only in memory and are gone after a save and reload.
        /// </summary>
        [NotMapped]
        public Nullable<int> PARENT_ID { get; set; }
        [NotMapped]
        public Nullable<int> VIRMAN_CARI_ID { get; set; }
    }
}
