/*
 * Entity row pairing CLIENT_ID with a DEVICE_ID string and two non-nullable flags, keyed by
 * integer ID.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class MMX_CLIENT_SYNC
    {
        [Key]
        public int ID { get; set; }
        public int CLIENT_ID { get; set; }
        public string DEVICE_ID { get; set; }
        public bool IS_DB_SYNC { get; set; }
        public bool IS_DELETED { get; set; }
        /// <summary>
        /// SOURCE_REF and SYNC_TYPE_ID are nullable, so a row may leave either of them empty.
        /// </summary>
        public int? SOURCE_REF { get; set; }
        public int? SYNC_TYPE_ID { get; set; }
    }
}
