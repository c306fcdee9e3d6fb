/*
 * Data row whose ID is a plain int while PERSONEL_ID and SUREC_ASAMA_ID are nullable int
 * references.
 */
namespace OBVOTIX.Model
{
    using System;

    public partial class TBL_AKSIYON
    {
        public int ID { get; set; }
        public Nullable<int> PERSONEL_ID { get; set; }
        public Nullable<int> SUREC_ASAMA_ID { get; set; }
        public string ACIKLAMA { get; set; }
    }
}
