/*
 * Entity Framework entity class with no methods: one instance per row, keyed by LOGICALREF, with
 * every other column nullable.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;


namespace MELVEREX.Model
{
    public class VW_DYN_001_01_CARI_EXTRE
    {
        /// <summary>
        /// LOGICALREF is the declared key, so one context tracks at most one instance per value.
        /// With DatabaseGeneratedOption.None, the value comes from the stored row or from code,
        /// never from the database on insert.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }

        public int? CLIENTREF { get; set; }

        [StringLength(201)]
        public string CARI_ADI { get; set; }

        public int? SOURCEFREF { get; set; }

        public DateTime? DATE_ { get; set; }

        /// <summary>
        /// StringLength is validated by Entity Framework's default save validation and is also the
        /// column size when Entity Framework builds the schema. For example, an 18-character TRANNO
        /// fails validation.
        /// </summary>
        [StringLength(17)]
        public string TRANNO { get; set; }

        public short? TRCODE { get; set; }

        [StringLength(284)]
        public string LINEEXP { get; set; }

        public short? MODULENR { get; set; }

        public int? FTIME { get; set; }

        public double? AMOUNT { get; set; }

        [StringLength(11)]
        public string CYPHCODE { get; set; }

        public double? DEBIT { get; set; }

        public double? CREDIT { get; set; }

        public short? TRCURR { get; set; }

        public double? TRNET { get; set; }

        public double? DEBIT_CUR { get; set; }

        public double? CREDIT_CUR { get; set; }

        [StringLength(33)]
        public string DOCODE { get; set; }

        [StringLength(31)]
        public string ISLEM_ADI { get; set; }

        [StringLength(31)]
        public string ISLEM_ADI_KISA { get; set; }

        public double? BAKIYE { get; set; }

        public double? DOVIZLI_BAKIYE { get; set; }
    }
}
