/*
 * Row of six nullable boolean flags, keyed by ID, that links CLIENT_GROUP_ID, CLIENT_ID and
 * PAGE_ID.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class MMX_CLIENT_PAGE_AUTH
    {
        [Key]
        public int ID { get; set; }
        public int CLIENT_GROUP_ID { get; set; }
        public int CLIENT_ID { get; set; }
        /// <summary>
        /// Each C_ flag is bool?, so null is a third state that is distinct from false.
        /// </summary>
        public bool? C_ACCESS { get; set; }
        public bool? C_ADD { get; set; }
        public bool? C_ADMIN_CONFIRM { get; set; }
        public bool? C_DELETE { get; set; }
        public bool? C_LIST { get; set; }
        public bool? C_UPDATE { get; set; }
        public int? PAGE_ID { get; set; }
    }
}
