using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace OBREVIK
{
    /// <summary>
    /// Gaz stokunun ADR (tehlikeli madde taşıma) bilgileri; MMX_ITEMS_EXTRA.ITEM_CONTENT_JSON içinde saklanır.
    /// Bilinmeyen alanlar da kaybolmadan geri yazılır.
    /// </summary>
    public class GAZ_EK_BILGI
    {
        /// <summary>
        /// Kept as strings so codes keep their letters and leading zeros exactly as entered.
        /// </summary>
        public string UN_NUMARASI { get; set; }
        public string SINIFI { get; set; }
        public string SINIFLANDIRMA_KODU { get; set; }
        public string ETIKETLER { get; set; }
        public string PAKETLEME_GRUBU { get; set; }
        public string TUNEL_KISITLAMA_KODU { get; set; }

        /// <summary>
        /// Unknown JSON keys are kept here and written back unchanged.
        /// </summary>
        [JsonExtensionData]
        public IDictionary<string, JToken> DigerAlanlar { get; set; }
    }
}
