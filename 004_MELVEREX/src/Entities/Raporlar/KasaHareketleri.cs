/*
 * Report shape holding model rows plus two decimal totals that callers fill; nothing here sums
 * them.
 */
using System.Collections.Generic;

namespace MELVEREX.Entities.Raporlar
{
    public class KasaHareketleri
    {
        public List<MELVEREX.Model.VW_001_01_KSLINES> RaporListe { get; set; }
        public decimal ToplamCikis { get; set; }
        public decimal ToplamGiris { get; set; }
    }
}
