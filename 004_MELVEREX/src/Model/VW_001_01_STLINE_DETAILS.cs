/*
 * Maps each row of item, client and line columns onto a flat entity with no behavior. There are no
 * [Column] or [Table] attributes, so each property binds to the column of the same name by
 * convention, and the table or view is chosen by the context's configuration.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class VW_001_01_STLINE_DETAILS
    {
        /// <summary>
        /// The database is not expected to generate this key, so any instance that is added must
        /// already carry its LOGICALREF, and two tracked instances with the same value conflict.
        /// </summary>
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }
        public short CANCELLED { get; set; }
        public int CLIENTREF { get; set; }
        /// <summary>
        /// Nullable, so a row with no date loads as null rather than DateTime.MinValue.
        /// </summary>
        public DateTime? DATE_ { get; set; }
        public int ITEMREF { get; set; }
        public string ITEM_CODE { get; set; }
        public string ITEM_GRPCODE { get; set; }
        public string ITEM_NAME { get; set; }
        public string ITEM_NAME2 { get; set; }
        public string ITEM_SPECODE { get; set; }
        public string ITEM_SPECODE2 { get; set; }
        public string ITEM_SPECODE3 { get; set; }
        public string ITEM_SPECODE4 { get; set; }
        public string ITEM_SPECODE5 { get; set; }
        public string LINE_SPECODE { get; set; }
        public short SOURCEINDEX { get; set; }
        public short STATUS { get; set; }
        /// <summary>
        /// This is the only nullable integer in the class; a null in any of the other int or short
        /// columns makes loading the row fail.
        /// </summary>
        public int? STFICHE_SALESMAN { get; set; }
        public short TRCODE { get; set; }
    }
}
