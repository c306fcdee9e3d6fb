/*
 * Reads customer entry and exit data in two independent lookups: MusteriGirisCikislar returns
 * header rows for one customer, or all customers with -1, within a day range, and
 * MusteriGirisCikisDetaylar turns a comma-separated string of STFICHEREF values into a list and
 * returns the matching ZEN_VW_001_01_STLINE rows.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using MELVEREX.Model;
using MELVEREX;

namespace OBREVIK.View.VELVETRA
{
    public class BLL_VIEW_MUSTERI_GIRIS_CIKIS : BllBaseAbstract<ZEN_VW_001_01_MUSTERI_GIRIS_CIKIS>
    {
        public List<ZEN_VW_001_01_MUSTERI_GIRIS_CIKIS> MusteriGirisCikislar(int musteriID, DateTime tarih1, DateTime tarih2)
        {
            try
            {
                tarih1 = DateTime.Parse(tarih1.ToShortDateString());
                // The end bound becomes 23:59:59 on tarih2's day and is inclusive, so a record
                // stamped at that second is kept.
                tarih2 = DateTime.Parse(tarih2.ToShortDateString()).AddHours(23).AddMinutes(59).AddSeconds(59);

                var data = new BLL_VIEW_MUSTERI_GIRIS_CIKIS().GetAll(a =>
                        (musteriID == -1 ? true : a.CLIENTREF == musteriID) &&
                        (a.DATE_ >= tarih1 && a.DATE_ <= tarih2)
                    ).ToList();
                return data;
            }
            catch
            {
                // Any failure, including one in the date re-parsing, yields an empty list instead
                // of an exception.
                return new List<ZEN_VW_001_01_MUSTERI_GIRIS_CIKIS>();
            }
        }
        public List<ZEN_VW_001_01_STLINE> MusteriGirisCikisDetaylar(string stficheLogicelRefString)
        {
            List<int> fisLogicalRefList = new List<int>();
            // Blank segments are skipped, so "12,,34," gives [12, 34]; a non-numeric segment makes
            // int.Parse throw, and this method has no catch.
            foreach(var fisLogicalRef in stficheLogicelRefString.Split(','))
            {
                if(fisLogicalRef != null && fisLogicalRef != string.Empty)
                {
                    fisLogicalRefList.Add(int.Parse(fisLogicalRef));
                }
            }
            // An empty parsed list matches no rows.
            return new A_MODEL(BaseRepository.conStr).ZEN_VW_001_01_STLINE.Where(a => fisLogicalRefList.Contains(a.STFICHEREF.Value)).ToList();
        }
        
    }
}
