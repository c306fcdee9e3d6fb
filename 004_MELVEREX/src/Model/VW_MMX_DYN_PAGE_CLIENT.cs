/*
 * Joins a client id to a DYN_PAGE_ID, with a separate supplied LOGICALREF key.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class VW_MMX_DYN_PAGE_CLIENT
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }
        public int CLIENT_ID { get; set; }
        public int DYN_PAGE_ID { get; set; }
    }
}
