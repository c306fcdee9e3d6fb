using System.Collections.Generic;
using MELVEREX.Model;

namespace OBREVIK.View.VELVETRA
{
    /// <summary>
    /// Tüp yaşam döngüsü hareketleri müşteriye göre gruplanmış (BLL_VIEW_TUP_YASAM_DONGUSU.TydMusteriBazli).
    /// </summary>
    public class TYD_MUSTERI_GRUP
    {
        /// <summary>
        /// TydMusteriBazli drops movements without MUSTERI_ID before grouping, so this is always
        /// set.
        /// </summary>
        public int MUSTERI_ID { get; set; }
        public string MUSTERI { get; set; }
        public int DETAY_SAYISI { get; set; }
        public List<ZEN_VW_001_01_TUP_YASAM_DONGUSU> DETAYLAR { get; set; }
    }
}
