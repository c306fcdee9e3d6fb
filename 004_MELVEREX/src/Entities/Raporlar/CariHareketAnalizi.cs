/*
 * Report shape holding a list of model rows plus two double totals that this class does not
 * compute.
 */
using System.Collections.Generic;

namespace MELVEREX.Entities.Raporlar
{
    public class CariHareketAnalizi
    {
        public List<MELVEREX.Model.MV_RPR_001_01_MIND_CARI_HAREKET_ANALIZI> CariHareketleri { get; set; }
        public double ToplamAlacak { get; set; }
        public double ToplamBorc { get; set; }
    }
}
