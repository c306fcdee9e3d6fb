namespace OBREVIK.RestServis
{
    /// <summary>
    /// Satıra uygulanan kampanyanın kodu (LG_XXX_CAMPAIGN.CODE).
    /// </summary>
    public class kampanyaItem
    {
        /// <summary>
        /// The code is sent exactly as given and is not trimmed or checked here.
        /// </summary>
        public string CAMPCODE1 { get; set; }
    }
}
