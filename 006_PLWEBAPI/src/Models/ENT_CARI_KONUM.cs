using System.Collections.Generic;

namespace PL_WEB_API.Models
{
    /// <summary>
    /// Carinin konumu (MusteriController konum_json): COORDS[0] enlem, COORDS[1] boylam, metin olarak.
    /// </summary>
    public class ENT_CARI_KONUM
    {
        public int CARI_ID { get; set; }
        /// <summary>
        /// Kept as strings that callers must parse, with latitude first and longitude second.
        /// </summary>
        public List<string> COORDS { get; set; }
    }
}
