using System.Collections.Generic;
using MELVEREX.Model;

namespace PL_WEB_API.Models
{
    /// <summary>
    /// Bankalar ve banka hesapları (TanimlamalarController.Bankalar).
    /// </summary>
    public class LS_BANKA
    {
        public List<LG_001_BNCARD> BankaListesi { get; set; }
        /// <summary>
        /// Neither list is initialised, so both stay null until set.
        /// </summary>
        public List<LG_001_BANKACC> BankaHesapListesi { get; set; }
    }
}
