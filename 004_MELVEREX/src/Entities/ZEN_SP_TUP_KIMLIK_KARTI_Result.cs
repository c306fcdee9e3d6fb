/*
 * Row shape with three nullable DateTime fields plus ids and strings; System is imported for
 * DateTime.
 */
using System;

namespace MELVEREX.Entities
{
    public class ZEN_SP_TUP_KIMLIK_KARTI_Result
    {
        public string EK_BARKOD { get; set; }
        public DateTime? GELECEK_TEST_TARIHI { get; set; }
        /// <summary>
        /// Non-nullable short, while SON_DURUM_DEPO_ID is short?, so only the latter can be null.
        /// </summary>
        public short HAREKET_DURUM_ID { get; set; }
        public string SERI_NO { get; set; }
        public string SERI_NO_URETICI { get; set; }
        public short? SON_DURUM_DEPO_ID { get; set; }
        public int SON_DURUM_MUSTERI_ID { get; set; }
        public DateTime? SON_TEST_TARIHI { get; set; }
        public int TUP_SAHIBI_ID { get; set; }
        public int TUP_STOK_ID { get; set; }
        public string URETICI_FIRMA_UNVAN { get; set; }
        public DateTime? URETIM_TARIHI { get; set; }
    }
}
