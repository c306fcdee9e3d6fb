/*
 * Maps log rows with a client id and title, an optional timestamp, a short LOG_TURU, a free-text
 * field and a personnel id.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class VW_001_MMX_LOG
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }
        public int CARI_ID { get; set; }
        public string CARI_UNVAN { get; set; }
        public DateTime? ISLEM_TARIHI { get; set; }
        /// <summary>
        /// Declared short, so its values must fit in the smallint range.
        /// </summary>
        public short LOG_TURU { get; set; }
        public string OZEL_ALAN1 { get; set; }
        public int PERSONEL_ID { get; set; }
    }
}
