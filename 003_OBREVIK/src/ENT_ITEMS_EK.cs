using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace OBREVIK
{
    /// <summary>
    /// Stokun ek bilgileri (MMX_ITEMS_EXTRA.ITEM_CONTENT_JSON); gaz stoklarında ADR bilgisi GAZ_EK_BILGI'dedir.
    /// </summary>
    public class ENT_ITEMS_EK
    {
        public GAZ_EK_BILGI GAZ_EK_BILGI { get; set; }

        /// <summary>
        /// JSON keys without a matching property land here and are written back on serialization.
        /// </summary>
        [JsonExtensionData]
        public IDictionary<string, JToken> DigerAlanlar { get; set; }
    }
}
