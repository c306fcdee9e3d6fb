using System;
using System.Collections.Generic;
using System.Linq;
using MELVEREX.Model;

namespace OBREVIK.View
{
    /// <summary>Kampanyalar (VW_001_KAMPANYA: Logo kampanya kartları, geçerlilik tarihleri ve kampanyanın tanımlı olduğu cari).</summary>
    public class BLL_VW_KAMPANYA : BllBaseAbstract<VW_001_KAMPANYA>
    {
        /// <summary>Bugün geçerli, kullanımdaki kampanyalardan tüm carilere ya da bu cariye tanımlı olanlar.</summary>
        public List<VW_001_KAMPANYA> CariyeOzelKampanyalar(int cariID)
        {
            // Read once, so every row is compared against the same day.
            DateTime bugun = DateTime.Today;
            // Both validity dates are inclusive, so a campaign is still valid on its end date. A
            // null or 0 CLIENTREF means the campaign applies to all clients. The lowest PRIORITY
            // comes first.
            return GetAll(a => a.ACTIVE == 0 && a.BEGDATE <= bugun && a.ENDDATE >= bugun
                               && (a.CLIENTREF == null || a.CLIENTREF == 0 || a.CLIENTREF == cariID))
                   .OrderBy(a => a.PRIORITY).ToList();
        }
    }
}
