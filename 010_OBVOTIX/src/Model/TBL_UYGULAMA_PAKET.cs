/*
 * Record with ID, a nullable UYGULAMA_ID, a name string and a nullable short PAKET_TURU; no
 * behaviour.
 */
namespace OBVOTIX.Model
{
    using System;
    
    public partial class TBL_UYGULAMA_PAKET
    {
        public int ID { get; set; }
        public Nullable<int> UYGULAMA_ID { get; set; }
        public string PAKET_ADI { get; set; }
        public Nullable<short> PAKET_TURU { get; set; }
    }
}
