/*
 * Links an item reference to a LINENR that is stored as text, not as a number, so it orders as a
 * string.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class VW_001_ITEM_CHARASSGN
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }
        public int ITEMREF { get; set; }
        public string LINENR { get; set; }
    }
}
