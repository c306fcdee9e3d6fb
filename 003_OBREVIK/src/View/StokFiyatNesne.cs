using System.Collections.Generic;
using System.Xml.Serialization;

namespace OBREVIK.View
{
    /// <summary>
    /// SP_#ONLINE_ITEMS'ın STOK_FIYATLARI sütunundaki XML: kökün altında her fiyat bir FIYAT_LISTESI öğesi.
    /// </summary>
    public class StokFiyatNesne
    {
        /// <summary>
        /// The items sit directly under the root, with no list element wrapped around them.
        /// </summary>
        [XmlElement("FIYAT_LISTESI")]
        public List<FIYAT_LISTESI> FIYAT_LISTESI { get; set; } = new List<FIYAT_LISTESI>();
    }
}
