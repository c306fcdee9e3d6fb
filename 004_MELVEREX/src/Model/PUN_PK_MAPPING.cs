/*
 * Holds an integer ID and three nullable integers: SOURCE_REF, ENT_SOURCE_REF and TYPE_ID.
 */
using System;

namespace MELVEREX.Model
{
    public class PUN_PK_MAPPING
    {
        public Int32 ID { get; set; }
        public Nullable<int> SOURCE_REF { get; set; }
        public Nullable<int> ENT_SOURCE_REF { get; set; }
        public Nullable<int> TYPE_ID { get; set; }
        
    }
}
