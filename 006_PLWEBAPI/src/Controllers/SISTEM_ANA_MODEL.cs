namespace PL_WEB_API.Controllers
{
    /// <summary>
    /// AyarEntity.LOGO_MODEL: 1 belgeler doğrudan Logo tablolarına yazılır, diğerleri Logo REST servisi ile (OBREVIK BLL_STFICHE aynı denetimi yapar).
    /// </summary>
    public enum SISTEM_ANA_MODEL : short
    {
        /// <summary>
        /// This is the only named value; any other setting value has no member.
        /// </summary>
        LOGO = 1
    }
}
