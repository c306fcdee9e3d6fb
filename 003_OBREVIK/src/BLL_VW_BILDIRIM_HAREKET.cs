/*
 * Lists notification view rows for one person within a day range, newest first.
 */
using EntityFramework.Utilities;
using MELVEREX;
using MELVEREX.Entities.Objects;
using MELVEREX.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO.Compression;
using System.Linq;

namespace OBREVIK
{
    public class BLL_VW_BILDIRIM_HAREKET : BllBaseAbstract<VW_001_BILDIRIM_HAREKET>
    {
        public List<VW_001_BILDIRIM_HAREKET> BildirimListesi(int client, DateTime tarih1, DateTime tarih2,int modulID,short turID,short tersIslem)
        {
            DateTime tarih1Short =DateTime.Parse(tarih1.ToShortDateString());
            // The end bound is 00:00 of the day after tarih2 and is exclusive, so all of tarih2's
            // day is included.
            DateTime tarih2Short = DateTime.Parse(tarih2.AddDays(1).ToShortDateString());

            // tersIslem 1 selects rows received by client or with PERSONEL_ID -1. Any other value
            // selects rows sent by client. A modulID or turID of 0 turns that filter off.
            return new BLL_VW_BILDIRIM_HAREKET().GetAll(a => a.ISLEM_TARIHI.Value >= tarih1Short && a.ISLEM_TARIHI.Value < tarih2Short &&(tersIslem==1?a.PERSONEL_ID==client||a.PERSONEL_ID==-1: a.GONDEREN_PERSONEL_ID == client) &&(modulID==0?true:a.MODUL_ID==modulID)&&(turID==0?true:a.TUR_ID==turID)).OrderByDescending(c=>c.ISLEM_TARIHI).ToList();
        }
    }
}
