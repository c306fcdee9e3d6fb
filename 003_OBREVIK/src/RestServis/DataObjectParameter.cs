using Newtonsoft.Json;

namespace OBREVIK.RestServis
{
    /// <summary>
    /// Logo REST'in kayıt seçenekleri: ApplyCampaignOnPreSave, kampanyaların kayıttan önce uygulanmasını ister
    /// (REST_SERVIS_AYARLARI.KAMPANYA_UYGULAMA_TURU 3 iken).
    /// </summary>
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class DataObjectParameter
    {
        /// <summary>
        /// Null leaves this flag out of the JSON, because the class ignores null members.
        /// </summary>
        public bool? ApplyCampaignOnPreSave { get; set; }
    }
}
