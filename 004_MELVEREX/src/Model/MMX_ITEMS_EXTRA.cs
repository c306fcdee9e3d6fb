/*
 * Entity keyed by ID with a nullable ITEMREF and two strings; ITEM_CONTENT_JSON stays raw text
 * that the class never parses.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class MMX_ITEMS_EXTRA
    {
        [Key]
        public int ID { get; set; }
        public int? ITEMREF { get; set; }
        public string ITEM_CONTENT_JSON { get; set; }
        public string ITEM_DESCR { get; set; }
    }
}
