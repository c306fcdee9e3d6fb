/*
 * Plain data holders. One is a stock line with a changed quantity added. One pairs those lines
 * with a list of changed stock strings. One holds a total quantity and a total amount.
 */
using MELVEREX.Model;
using System;
using System.Collections.Generic;
using System.Web;

namespace OBREVIK.View
{
    public class VW_001_01_STLINE_KONTROLLU_SEVK : MELVEREX.Model.VW_001_01_STLINE
    {
        public double DEGISEN_MIKTAR { get; set; }
    }

    public class KONTROOLU_SEVK_STOK_FIS_SONUC {
        public List<VW_001_01_STLINE_KONTROLLU_SEVK> STOK_HAREKETLERI { get; set; }
        public List<String> DEGISEN_STOKLAR { get; set; }
    }

    public class HedefMalzemeHareketSonuc {
        public double ToplamMiktar { get; set; }
        public double ToplamTutar { get; set; }
    }
}
