/*
 * Row with settable, nullable MEDYA_ID, BOLGE_ID, KAYNAK_REF and MEDYA_REFERANS_TIP_ID int
 * references.
 */
namespace OBVOTIX.Model
{
    using System;

    public partial class VW_MEDYA_BOLGE
    {
        public int ID { get; set; }
        public Nullable<int> MEDYA_ID { get; set; }
        public Nullable<int> BOLGE_ID { get; set; }
        public Nullable<int> KAYNAK_REF { get; set; }
        public Nullable<int> MEDYA_REFERANS_TIP_ID { get; set; }
    }
}
