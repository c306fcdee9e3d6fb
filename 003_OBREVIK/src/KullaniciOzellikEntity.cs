using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace OBREVIK
{
    /// <summary>
    /// Kullanıcının özellikleri (MMX_CLIENT.OZELLIK_JSON). Yeni kullanıcıya boş bir özellik nesnesi yazılır;
    /// tanımlı olmayan alanlar kaybolmadan taşınır.
    /// </summary>
    public partial class KullaniciOzellikEntity
    {
        /// <summary>
        /// Collects JSON keys not bound to a declared property, so saving keeps them.
        /// </summary>
        [JsonExtensionData]
        public IDictionary<string, JToken> Alanlar { get; set; }
    }
}
