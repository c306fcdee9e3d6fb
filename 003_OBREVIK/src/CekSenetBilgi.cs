using System;

namespace OBREVIK
{
    /// <summary>
    /// Tahsilatta alınan çek/senedin mobilden gelen bilgileri (MMX_001_01_COLLECTION_PAYMENT.CEK_SENET_BILGISI_JSON).
    /// </summary>
    public class CekSenetBilgi
    {
        public string seriNo { get; set; }
        /// <summary>
        /// Compared with DateTime.Now in CekSenetTahsilatOdeme to get the day count passed to the
        /// roll record.
        /// </summary>
        public DateTime vadeTarihi { get; set; }
        public string borclu { get; set; }
        public string cekBankaAdi { get; set; }
        public string cekBankaSube { get; set; }
        public string cekHesapNO { get; set; }
        public string cekIBAN { get; set; }
        public string muhabirSube { get; set; }
        /// <summary>1: ciro edilmiş (müşteri çeki), 0: müşterinin kendi çeki.</summary>
        public short ciro { get; set; }
    }
}
