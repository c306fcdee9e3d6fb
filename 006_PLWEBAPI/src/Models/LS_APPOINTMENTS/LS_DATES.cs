using System;
using System.Collections.Generic;

namespace PL_WEB_API.Models.LS_APPOINTMENTS
{
    /// <summary>Rota günü: tarih ve o gün ziyaret edilecek cariler (KullaniciController.KullaniciRotaListesi).</summary>
    public class LS_DATES
    {
        public DateTime Tarih { get; set; }
        /// <summary>
        /// Holds card IDs only; it stays null until filled.
        /// </summary>
        public List<int> CL_CARDS { get; set; }
    }
}
