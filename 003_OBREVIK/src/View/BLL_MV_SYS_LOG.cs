/*
 * Returns system log rows from MV_RPR_000_SYSLOG through the inherited GetAll predicate overload.
 * Each filter is skipped when given its "no filter" value: the empty string or -1. The date range
 * is always enforced, and both of its ends are inclusive.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Transactions;
using MELVEREX.Model;

namespace OBREVIK.View
{
    public class BLL_MV_SYS_LOG : BllBaseAbstract<MV_RPR_000_SYSLOG>
    {
        public List<MV_RPR_000_SYSLOG> SistemLoglari(string kullanici, DateTime tarih1, DateTime tarih2, short moduleNr, short yapilanIslemID, string aciklama)
        {
            
            return GetAll(a =>
                (kullanici == string.Empty ? true : a.KULLANICI.ToLower().Contains(kullanici.ToLower())) &&
                (a.TARIH >= tarih1 && a.TARIH <= tarih2) &&
                (moduleNr == -1 ? true : a.MODUL_NR == moduleNr) &&
                (yapilanIslemID == -1 ? true : a.YAPILAN_ISLEM_ID == yapilanIslemID) &&
                (aciklama == string.Empty ? true : a.ACIKLAMA.ToLower().Contains(aciklama.ToLower()) || a.ACIKLAMA2.ToLower().Contains(aciklama.ToLower()))
                ).ToList();

        }
    }
}
