/*
 * Entity with an int ID key and three string columns.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class MMX_AUTH_COLUMNS
    {
        [Key]
        public int ID { get; set; }
        /// <summary>
        /// COLUMN_NAME, COLUMN_NAME_DESCR and ENT_COLUMN_NAME are plain strings and stay null until
        /// set.
        /// </summary>
        public string COLUMN_NAME { get; set; }
        public string COLUMN_NAME_DESCR { get; set; }
        public string ENT_COLUMN_NAME { get; set; }
    }
}
