/*
 * Row with a nullable long HIT, a nullable bool ANONIM and a nullable short CEVAPLANDI, beside
 * UYGULAMA_ID, UYGULAMA_ADI, TARIH and the KONU, DETAY and DOKUMAN strings.
 */
namespace OBVOTIX.Model
{
    using System;

    public partial class VW_SSS_DETAY
    {
        public int ID { get; set; }
        public Nullable<int> UYGULAMA_ID { get; set; }
        public string UYGULAMA_ADI { get; set; }
        public Nullable<System.DateTime> TARIH { get; set; }
        public string KONU { get; set; }
        public Nullable<long> HIT { get; set; }
        public Nullable<bool> ANONIM { get; set; }
        public Nullable<short> CEVAPLANDI { get; set; }
        public string DETAY { get; set; }
        public string DOKUMAN { get; set; }
    }
}
