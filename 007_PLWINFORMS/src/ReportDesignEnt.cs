/*
 * Adds a settable list of SiparisDetayView items to SiparisView.
 */
namespace PL_WINFORMS
{
    using MELVEREX.Entities.Objects;
    using System.Collections.Generic;
    public class ReportDesignEnt :  SiparisView
    {
        /// <summary>
        /// Has no initializer, so it stays null until something assigns it.
        /// </summary>
        public List<SiparisDetayView> Detaylar { get; set; }
    }
}
