/*
 * Pairs one LS_Siparis header with a list of LS_SiparisDetay lines; the list starts null.
 */
using System.Collections.Generic;

namespace MELVEREX.Entities.Objects
{
    public class _ORDERFICHE_WITH_DETAILS
    {
        public List<MELVEREX.Entities.Objects.LS_SiparisDetay> ORDER_DETAILS { get; set; }
        public MELVEREX.Entities.Objects.LS_Siparis ORDER_FICHE { get; set; }
    }
}
