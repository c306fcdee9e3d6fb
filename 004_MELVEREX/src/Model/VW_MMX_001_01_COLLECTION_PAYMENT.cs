/*
 * Entity Framework entity class with no methods: one row per instance, with a composite key of ID,
 * CP_TYPENAME and M_TYPE_NAME. Besides reference ids such as CLCARD_ID, BANK_REF and SALESMAN_REF,
 * it carries text columns such as CARI_DEFINITION and BANK_DEFINITION. These are read straight
 * from the row, since no navigation properties exist.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;


namespace MELVEREX.Model
{
    public class VW_MMX_001_01_COLLECTION_PAYMENT
    {
        /// <summary>
        /// Column(Order = 0) places ID first in the composite key. Entity Framework needs an
        /// explicit order on every key column when a class declares more than one [Key].
        /// </summary>
        [Key]
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int ID { get; set; }

        public int? PK_ID { get; set; }

        public int? CP_TYPE { get; set; }

        [StringLength(50)]
        public string FICHE_NO { get; set; }

        public int? CLCARD_ID { get; set; }

        public int? CSCARD_ID { get; set; }

        public double? TOTAL { get; set; }

        public int? M_TYPE { get; set; }

        [StringLength(250)]
        public string TITLE { get; set; }

        [StringLength(500)]
        public string DESCR { get; set; }

        public int? BANKACC_REF { get; set; }

        public int? BANK_REF { get; set; }

        public DateTime? EXPIRY_DATE { get; set; }

        public int? SALESMAN_REF { get; set; }

        [StringLength(250)]
        public string INVOICE_FICHE_NO { get; set; }

        public int? BRANCH { get; set; }

        public int? DEPARTMENT { get; set; }

        /// <summary>
        /// The two JSON columns have no StringLength, so no length validation applies. The class
        /// keeps them as plain strings and does not parse them.
        /// </summary>
        public string CEK_SENET_BILGISI_JSON { get; set; }

        public string EK_BILGI_JSON { get; set; }

        public int? IS_SYNC { get; set; }

        public DateTime? CREATED_DATE { get; set; }

        public DateTime? LAST_MODIFIED_DATE { get; set; }

        public int? CREATED_USER { get; set; }

        public int? MODIFIED_USER { get; set; }

        public int? STATUS { get; set; }

        [StringLength(250)]
        public string SPEC_FIELD1 { get; set; }

        [StringLength(250)]
        public string SPEC_FIELD2 { get; set; }

        [StringLength(250)]
        public string SPEC_FIELD3 { get; set; }

        /// <summary>
        /// CP_TYPENAME and M_TYPE_NAME are key parts, so Entity Framework requires non-null values
        /// for them. For example, two rows with ID 7 but different CP_TYPENAME values are tracked
        /// as two separate entities.
        /// </summary>
        [Key]
        [Column(Order = 1)]
        [StringLength(8)]
        public string CP_TYPENAME { get; set; }

        [Key]
        [Column(Order = 2)]
        [StringLength(5)]
        public string M_TYPE_NAME { get; set; }

        [StringLength(51)]
        public string BANK_ACC_ACCOUNT_NO { get; set; }

        [StringLength(17)]
        public string BANK_ACC_CODE { get; set; }

        [StringLength(51)]
        public string BANK_ACC_DEFINITION { get; set; }

        [StringLength(7)]
        public string BANK_CODE { get; set; }

        [StringLength(51)]
        public string BANK_DEFINITION { get; set; }

        [StringLength(17)]
        public string CARI_CODE { get; set; }

        [StringLength(201)]
        public string CARI_DEFINITION { get; set; }

        [StringLength(51)]
        public string SLSMAN_DEFINITION { get; set; }

        public int? CREATED_SLSMAN_REF { get; set; }

        [StringLength(50)]
        public string CREATED_USER_DEF { get; set; }

        public int? MODIFIED_SLSMAN_REF { get; set; }

        [StringLength(50)]
        public string MODIFIED_USER_DEF { get; set; }
    }
}
