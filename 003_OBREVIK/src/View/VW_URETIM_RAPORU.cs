/*
 * Lists rows of the VW_001_01_URETIM_RAPORU view by name text, group code and a whole-day date
 * range.
 */
using OBREVIK.Base;
using MELVEREX.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace OBREVIK.View
{
    #region VW_001_01_URETIM_RAPORU 

    public class BLL_VW_URETIM_RAPORU : BllBaseAbstract<VW_001_01_URETIM_RAPORU>
    {
        public List<VW_001_01_URETIM_RAPORU> Listele(string aranan, string stgrpCode, DateTime tarih1, DateTime tarih2) {
            try {
                // The round trip through a short date string drops the time of day. tarih2 is then
                // moved to 23:59:59, so an end of 5 March 14:30 becomes 5 March 23:59:59 and the
                // whole last day is included.
                tarih1 = DateTime.Parse(tarih1.ToShortDateString());
                tarih2 = DateTime.Parse(tarih2.ToShortDateString()).AddHours(23).AddMinutes(59).AddSeconds(59);

                var rpr = new BLL_VW_URETIM_RAPORU();
                var rtr = rpr.GetAll(a =>
                    (aranan == string.Empty ? true : a.NAME.ToLower().Contains(aranan.ToLower())) &&
                    (stgrpCode == "" ? true : a.STGRPCODE == (stgrpCode)) &&
                    (a.DATE_ <= tarih2 && a.DATE_ >= tarih1)
                        ).ToList();

                return rtr;
            } catch (Exception) {

                // Any exception, including a failed date parse, gives an empty list.
                return new List<VW_001_01_URETIM_RAPORU>();
            }

        }
    }

    #endregion
}
