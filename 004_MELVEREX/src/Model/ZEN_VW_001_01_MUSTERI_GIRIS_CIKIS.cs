/*
 * Maps one row of the view to an Entity Framework entity holding a row key, a client reference and
 * an optional date.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class ZEN_VW_001_01_MUSTERI_GIRIS_CIKIS
    {
        /// <summary>
        /// The key comes from the data, so Entity Framework never expects the database to generate
        /// it.
        /// </summary>
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }
        public int CLIENTREF { get; set; }
        public DateTime? DATE_ { get; set; }
    }
}
