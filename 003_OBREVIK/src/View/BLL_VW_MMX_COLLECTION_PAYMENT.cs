/*
 * Lists rows by CP_TYPE, M_TYPE, status and search text, limited to a CREATED_DATE range widened
 * to cover whole days.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MELVEREX;
using MELVEREX.Model;

namespace OBREVIK.View
{
    public class BLL_VW_MMX_COLLECTION_PAYMENT : BllBaseAbstract<VW_MMX_001_01_COLLECTION_PAYMENT>
    {
        public List<VW_MMX_001_01_COLLECTION_PAYMENT> Listele(int cpType, int mType, string aranan, int status, DateTime tarih1, DateTime tarih2)
        {
            // Parsing the short date string drops the time of day, so 14:30 on a date becomes
            // midnight of that date.
            tarih1 = DateTime.Parse(tarih1.ToShortDateString());
            // The end moves to 23:59:59 of its day so records created later that day still match.
            tarih2 = DateTime.Parse(tarih2.ToShortDateString()).AddHours(23).AddMinutes(59).AddSeconds(59);
            // -1 turns off the type and status filters. An exactly empty aranan skips the
            // case-insensitive search over definition, code and title.
            return GetAll(a => (cpType == -1 ? true : a.CP_TYPE == cpType)
                                && (mType == -1 ? true : a.M_TYPE == mType)
                                && (aranan == string.Empty ? true : a.CARI_DEFINITION.ToLower().Contains(aranan.ToLower())
                                   || a.CARI_CODE.ToLower().Contains(aranan.ToLower()) || a.TITLE.ToLower().Contains(aranan.ToLower()))
                                && (a.CREATED_DATE <= tarih2 && a.CREATED_DATE >= tarih1)
                                && (status == -1 ? true : a.STATUS == status)
                                ).ToList();
        }
    }
}
