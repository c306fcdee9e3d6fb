namespace PL_WEB_API.Enums
{
    /// <summary>
    /// Cari risk eşitleme yordamının (CLRNUMS) PRM_LIST_TYPE değerleri; CariList ile aynı numaralar.
    /// </summary>
    public enum CariRiskList
    {
        /// <summary>
        /// Keep the numbers in step with CariList; 2 has no risk counterpart here.
        /// </summary>
        Mmx_Olayim = 1,
        Updated = 4
    }
}
