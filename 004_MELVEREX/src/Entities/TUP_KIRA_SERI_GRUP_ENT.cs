/*
 * Groups a list of TUP_KIRA_SERI_BAZLI rows under one int id and a name, with an int total not
 * computed here.
 */
using System.Collections.Generic;

namespace MELVEREX.Entities
{
    public class TUP_KIRA_SERI_GRUP_ENT
    {
        public int CARI_ID { get; set; }
        public string CARI_UNVAN { get; set; }
        public List<MELVEREX.Entities.TUP_KIRA_SERI_BAZLI> DETAYLAR { get; set; }
        public int TOPLAM_GUN { get; set; }
    }
}
