using System.Collections.Generic;
using MELVEREX.Model;

namespace PL_WEB_API.Models.DYN_SAYFA
{
    /// <summary>
    /// Dinamik sayfa ve sayfanın atandığı kullanıcılar (DinamikSayfaController.DinamikSayfaGetirSayfaID).
    /// </summary>
    public class DinamikSayfaEnt
    {
        public MMX_DYN_PAGE DYN_PAGE { get; set; }
        /// <summary>
        /// Not initialised here, so it stays null until the controller fills it.
        /// </summary>
        public List<VW_MMX_DYN_PAGE_CLIENT> DYN_PAGE_CLIENTS { get; set; }
    }
}
