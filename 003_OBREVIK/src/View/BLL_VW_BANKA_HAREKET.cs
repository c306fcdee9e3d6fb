/*
 * Lists VW_001_01_BANKA_HAREKET rows filtered by description text, a date range and a bank.
 */
using MELVEREX.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace OBREVIK.View
{
    public class BLL_VW_BANKA_HAREKET : BllBaseAbstract<VW_001_01_BANKA_HAREKET>
    {
       public List<VW_001_01_BANKA_HAREKET> Listele(String aranan,DateTime tarih1,DateTime tarih2,int bankaID)
        {
            var liste = new List<VW_001_01_BANKA_HAREKET>();

            // A null or empty aranan skips the text filter. Both date bounds are included, and a
            // bankaID of zero or less means any bank.
            var sonuc = GetAll(a => 
            (String.IsNullOrEmpty(aranan) || a.DEFINITION_.Contains(aranan)) && (a.DATE_ >= tarih1 && a.DATE_ <= tarih2) &&
            (bankaID > 0 ? a.BANKA_ID == bankaID : true)).ToList();

            return sonuc;
        }
    }
}
