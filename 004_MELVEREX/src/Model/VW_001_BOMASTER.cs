/*
 * Maps BOM header rows with their code and name texts and the item they belong to.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class VW_001_BOMASTER
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }
        public string CODE { get; set; }
        public string CYPHCODE { get; set; }
        public string ITEM_CODE { get; set; }
        public string ITEM_NAME { get; set; }
        /// <summary>
        /// MAINPRODREF is a non-nullable int, so a null in that column fails on load.
        /// </summary>
        public int MAINPRODREF { get; set; }
        public string NAME { get; set; }
    }
}
