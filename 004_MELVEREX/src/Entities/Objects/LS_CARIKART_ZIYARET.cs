/*
 * Holds one record as settable properties with no logic of its own; System is imported only for
 * the DateTime field.
 */
using System;

namespace MELVEREX.Entities.Objects
{
    public class LS_CARIKART_ZIYARET
    {
        public int PK_ID { get; set; }

        public int ID { get; set; }

        public int CLCARD_ID { get; set; }

        public int TYPE { get; set; }

        public int TRCODE { get; set; }

        public string DESCR { get; set; }

        public int TEMP_ID { get; set; }

        /// <summary>
        /// Unassigned, this stays DateTime.MinValue, while the int fields stay 0 and the strings
        /// stay null.
        /// </summary>
        public DateTime OP_DATE { get; set; }

        public int CREATOR_CLIENT_ID  { get; set; }

        public string SPEC_FIELD1 { get; set; }

        public string SPEC_FIELD2 { get; set; }

        public string SPEC_FIELD3 { get; set; }
    }
}
