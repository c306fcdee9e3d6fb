namespace PL_WEB_API.aspx.Sanalpos.Akbank.Model
{
    /// <summary>3D ödeme isteğinin sonucu: tarayıcıyı bankanın 3D sayfasına götüren HTML.</summary>
    public class SanalPosModel
    {
        /// <summary>
        /// Same value as the order ID (oid) sent to the bank.
        /// </summary>
        public string SiparisNo { get; set; }
        public string Guvenlik3DHtmlDesign { get; set; }
    }
}
