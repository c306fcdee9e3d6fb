namespace PL_WEB_API.Controllers
{
    /// <summary>
    /// Mobil istemcinin gönderdiği belgenin türü (LS_Siparis.M_TYPE). PL_WINFORMS 2'yi satış faturası, 4'ü iade için kullanır.
    /// </summary>
    public enum FIS_TIPLERI : short
    {
        SATIN_ALMA_SIPARISI_FISI = 1,
        /// <summary>
        /// Values must match the incoming M_TYPE; keep 2 and 4 unassigned so they stay distinct.
        /// </summary>
        MALZEME_FISI = 3,
        SATIS_IRSALIYESI = 5,
        URETIM_EMRI = 6,
        DEPO_TRANSFER_FISI = 7,
        SAYIM_FISI = 8
    }
}
