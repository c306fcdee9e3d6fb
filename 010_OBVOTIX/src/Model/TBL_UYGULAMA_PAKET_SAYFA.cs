/*
 * Holds an ID and two nullable ints, UYGULAMA_PAKET_ID and SAYFA_ID; nothing here stops duplicate
 * pairs.
 */
namespace OBVOTIX.Model
{
    using System;
    
    public partial class TBL_UYGULAMA_PAKET_SAYFA
    {
        public int ID { get; set; }
        public Nullable<int> UYGULAMA_PAKET_ID { get; set; }
        public Nullable<int> SAYFA_ID { get; set; }
    }
}
