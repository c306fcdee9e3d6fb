namespace PL_WEB_API.Controllers
{
    /// <summary>
    /// MMX_CLIENT_YETKILI_ONAY işlem türü: belgeyi yetkili kullanıcının onaylaması.
    /// </summary>
    public enum CLIENT_YETKILI : short
    {
        /// <summary>
        /// The numeric code identifies the operation, not the name, so keep this value fixed.
        /// </summary>
        YETKILI = 1
    }
}
