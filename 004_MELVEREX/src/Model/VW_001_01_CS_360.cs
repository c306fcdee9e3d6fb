/*
 * Entity Framework entity whose rows are identified by LOGICALREF, CLCARDREF, ID and SON_DURUMU
 * together, in that column order. Rows that repeat all four values resolve to one tracked object.
 * EF validation checks the StringLength limits before saving.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;

namespace MELVEREX.Model
{
    public class VW_001_01_CS_360
    {
        [Key, Column(Order = 0)]
        public Int32 LOGICALREF { get; set; }

        [StringLength(17)]
        public String TIPI { get; set; }

        [StringLength(25)]
        public String SERINO { get; set; }

        [StringLength(17)]
        public String PORTFOYNO { get; set; }

        /// <summary>
        /// DatabaseGenerated None means this key part must be supplied; the database does not
        /// produce it on insert.
        /// </summary>
        [Key, Column(Order = 1), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public Int32 CLCARDREF { get; set; }

        [StringLength(201)]
        public String HESAP { get; set; }

        [StringLength(30)]
        public String VADETARIHI { get; set; }

        public Double? TUTAR { get; set; }

        [StringLength(5), Key, Column(Order = 2)]
        public String ID { get; set; }

        [StringLength(28), Key, Column(Order = 3)]
        public String SON_DURUMU { get; set; }

        [StringLength(101)]
        public String BANKAADI { get; set; }

    }
}
