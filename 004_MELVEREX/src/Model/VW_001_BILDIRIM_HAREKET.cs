/*
 * Maps rows that link two personnel ids, a module id and a type id to an optional timestamp.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class VW_001_BILDIRIM_HAREKET
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }
        /// <summary>
        /// All four ids are non-nullable ints, so every row needs values for them. Only
        /// ISLEM_TARIHI may be null.
        /// </summary>
        public int GONDEREN_PERSONEL_ID { get; set; }
        public DateTime? ISLEM_TARIHI { get; set; }
        public int MODUL_ID { get; set; }
        public int PERSONEL_ID { get; set; }
        public int TUR_ID { get; set; }
    }
}
