using System.Collections.Generic;
using MELVEREX.Model;

namespace OBREVIK
{
    /// <summary>
    /// Ürün reçetesi, satırları ve maliyeti: toplam maliyet ve ana mamulün bir birimine düşen maliyet (BLL_BOMASTER.UrunReceteleri).
    /// </summary>
    public class URUN_RECETE
    {
        public VW_001_BOMASTER BOMASTER { get; set; }
        public List<VW_001_BOM_LINE> LINES { get; set; }
        public double TOPLAM_MAALIYET { get; set; }
        public double BIRIM_MAALIYET { get; set; }
    }
}
