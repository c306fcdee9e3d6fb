/*
 * Data row with a nullable ERP_ID, KOD and ACIKLAMA strings and a nullable short AKTIF.
 */
namespace OBVOTIX.Model
{
    using System;

    public partial class TBL_BIRIM
    {
        public int ID { get; set; }
        public Nullable<int> ERP_ID { get; set; }
        public string KOD { get; set; }
        public string ACIKLAMA { get; set; }
        public Nullable<short> AKTIF { get; set; }
    }
}
