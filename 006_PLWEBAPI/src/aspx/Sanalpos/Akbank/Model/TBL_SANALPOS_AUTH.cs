namespace PL_WEB_API.aspx.Sanalpos.Akbank.Model
{
    /// <summary>Akbank sanal pos üye işyeri bilgileri (M120 ayarı sanalPos.akbank'tan doldurulur).</summary>
    public class TBL_SANALPOS_AUTH
    {
        /// <summary>Üye işyeri numarası (clientid).</summary>
        public string CLIENT_CODE { get; set; }
        public string CLIENT_USER_NAME { get; set; }
        public string CLIENT_PASSWORD { get; set; }
        public string CLIENT_PHONE_NUMBER { get; set; }
        /// <summary>Bankanın ödeme (3D) adresi.</summary>
        public string CLIENT_URL { get; set; }
        /// <summary>Bankanın sonucu göndereceği sitenin adresi.</summary>
        public string OZEL_ALAN_1 { get; set; }
        /// <summary>3D anahtarı (storekey).</summary>
        public string GUID { get; set; }
        /// <summary>
        /// Filled from qsPrm.CariID and qsPrm.Tutar by the Akbank payment step. The other fields
        /// come from the M120 akbank settings.
        /// </summary>
        public int CARI_ID { get; set; }
        public decimal TUTAR { get; set; }
    }
}
