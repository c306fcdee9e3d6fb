namespace PL_WEB_API.Controllers
{
    /// <summary>
    /// Logo sipariş fişinin STATUS alanı: 1 öneri, 2 sevkedilemez, 4 sevkedilebilir (onaylı).
    /// </summary>
    public enum SIPARIS_DURUMLARI : short
    {
        /// <summary>
        /// Only 2 and 4 are named; a status of 1 has no member here.
        /// </summary>
        SEVKEDILMIYOR = 2,
        ONAYLANDI = 4
    }
}
