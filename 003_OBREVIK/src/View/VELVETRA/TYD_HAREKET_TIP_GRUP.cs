using System.Collections.Generic;
using MELVEREX.Model;

namespace OBREVIK.View.VELVETRA
{
    /// <summary>
    /// Tüp yaşam döngüsü hareketleri hareket tipine göre gruplanmış (BLL_VIEW_TUP_YASAM_DONGUSU.TydHareketDurumBazli).
    /// </summary>
    public class TYD_HAREKET_TIP_GRUP
    {
        /// <summary>
        /// Filled from HAREKET_TIPI.Value, so grouped rows must carry a type.
        /// </summary>
        public short HAREKET_TIPI { get; set; }
        public string HAREKET_ADI { get; set; }
        /// <summary>
        /// Set to DETAYLAR.Count in TydHareketDurumBazli.
        /// </summary>
        public int DETAY_SAYISI { get; set; }
        public List<ZEN_VW_001_01_TUP_YASAM_DONGUSU> DETAYLAR { get; set; }
    }
}
