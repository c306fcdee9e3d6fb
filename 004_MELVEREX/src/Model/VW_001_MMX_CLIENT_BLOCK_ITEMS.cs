/*
 * Pairs a client id with an item id under a KISITLAMA_TURU text value.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class VW_001_MMX_CLIENT_BLOCK_ITEMS
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }
        public int CARI_ID { get; set; }
        public int ITEM_ID { get; set; }
        /// <summary>
        /// The value is kept as free text; nothing here limits it to a set of values.
        /// </summary>
        public string KISITLAMA_TURU { get; set; }
    }
}
